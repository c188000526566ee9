using UnityEngine;

public class AidAdContoller : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Shows the on-demand ad on every start, without a flag check.
		AidController.instance.OnDemand();
	}
}
