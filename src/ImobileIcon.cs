/*
 * Two components for an Android icon ad. One hides icon spot 0 on Awake through a static call on a
 * Java plugin class. The other, on Start, sends Show to the object named imobileIcon.
 */
using UnityEngine;

/// <summary>
/// アイコン広告を非表示にする
/// </summary>
public class ImobileIconFalse : MonoBehaviour {

		private const int iconSpotId = 0;

		private static AndroidJavaClass plugin = null;

        void Awake()
        {
		  #pragma warning disable 618
            plugin = new AndroidJavaClass("com.hogehoge.imobileplugin.IMobileIconPlugin");
		  #pragma warning restore 618
            plugin.CallStatic("s_hide", iconSpotId);
        }
}

/// <summary>
/// アイコン広告を再表示する
/// </summary>
public class ImobileIconShow : MonoBehaviour {
	void Start () {
		GameObject.Find("imobileIcon").SendMessage("Show");
	}
}
