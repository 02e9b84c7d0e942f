/*
 * Callbacks for an SDK reporting a finish, a finished execution, or an error.
 */
namespace SDK.Common {
	internal interface ISDKListener {
		void OnFinishedListener();

		void OnFinishedExcuteListener();

		void OnErrorListener();
	}
}
