/*
 * Minimal SDK client contract: start the SDK, exit the app, and show a test string.
 */
namespace SDK.Common {
	internal interface SDKClient {
		void startSDK ();

		void exitApp ();

		void showTest (string str);
	}
}
