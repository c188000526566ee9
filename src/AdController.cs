/*
 * Hands the inspector's mediaId, spotId and rotationTime to AdBannerObserver when the object
 * starts.
 */
using UnityEngine;

public class AdController : MonoBehaviour {
	public string mediaId;
	public int spotId;
	public float rotationTime;


	void Start() {
		AdBannerObserver.Initialize(mediaId, spotId, rotationTime);
	}
}
