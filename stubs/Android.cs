// Stands in for Unity's Android Java bridge (AndroidJavaObject, AndroidJavaClass) and the game's
// Java purchase activity, which answers through UnitySendMessage.
using System;

namespace UnityEngine {
	public class AndroidJavaObject : IDisposable {
		const string Player = "com.unity3d.player.UnityPlayer";

		internal static bool nextPaid;

		// The Java class of a class object; null for the activity object.
		string className;

		internal AndroidJavaObject(string className) {
			this.className = className;
		}

		// Only UnityPlayer.currentActivity exists.
		public T GetStatic<T>(string fieldName) {
			if (className == Player && fieldName == "currentActivity") {
				return (T)(object)new AndroidJavaObject(null);
			}
			throw new ArgumentException("no static field " + className + "." + fieldName);
		}

		// Only the purchase activity's static purchase(activity, productId) exists. It answers unpaid,
		// unless a test called AndroidJavaClass.AnswerNextPurchasePaid() before it.
		public void CallStatic(string methodName, params object[] args) {
			if (className == null || className == Player || methodName != "purchase") {
				throw new ArgumentException("no static method " + className + "." + methodName);
			}
			string productId = args.Length > 1 ? Convert.ToString(args[1]) : null;
			bool paid = nextPaid;
			nextPaid = false;
			Debug.Log("Android purchase " + productId + (paid ? " paid" : " not paid"));
			if (paid) {
				UnitySendMessage("buyCoinsSuccessfull", productId);
			} else {
				UnitySendMessage("buyCoinsFailed", "purchase of " + productId + " was not paid");
			}
		}

		// UnitySendMessage names one object: the first active one that has the method.
		static void UnitySendMessage(string methodName, string message) {
			foreach (GameObject go in Engine.Objects) {
				if (go.activeInHierarchy && go.components.Exists(c => Engine.FindMethod(c.GetType(), methodName, 1) != null)) {
					go.SendMessage(methodName, message);
					return;
				}
			}
		}

		public void Dispose() {
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) {
		}

		// For tests only: the next purchase (one only) is answered paid.
		public static void AnswerNextPurchasePaid() {
			nextPaid = true;
		}
	}
}
