// Stand-ins for the ad, icon-ad and ranking SDKs and for Unity's Java bridge, which can't be had
// here: each prints the call with its arguments and does nothing else; Dispose has nothing to release.
using System;
using UnityEngine;

public class AidController {
	public static readonly AidController instance = new AidController();

	public void OnDemand () { Console.WriteLine("AidController.OnDemand"); }
	public void OnExit () { Console.WriteLine("AidController.OnExit"); }
}

public static class AdBannerObserver {
	public static void Initialize (string mediaId, int spotId, float rotationTime) {
		Console.WriteLine("AdBannerObserver.Initialize(" + mediaId + ", " + spotId + ", " + rotationTime + ")");
	}
}

// The icon-ad SDK's component on the object "imobileIcon".
public class IMobileIconReceiver : MonoBehaviour {
	void Show () { Console.WriteLine("imobileIcon.Show"); }
}

namespace UnityEngine {
	public class AndroidJavaObject : IDisposable {
		protected string className;

		public void CallStatic (string methodName, params object[] args) {
			Console.WriteLine(className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public T GetStatic<T> (string fieldName) {
			return (T)(object)new AndroidJavaObject { className = className + "." + fieldName };
		}

		public void Dispose () { }

		public override string ToString () { return className; }
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) { this.className = className; }
	}
}
