/*
 * Interstitial ad client contract: attach a listener, load or show ads by string parameter, or do
 * both at once.
 */
namespace SDK.Common {
	internal interface IntertitialAdClient {
		void setAdListener();
		bool loadAndShow (string param);

		bool loadAndShowWithoutActivity (string param);

		void loadAd (string param);

		void loadAdWithoutActivity (string param);

		void showAd (string param);

		void showTest (string str);
	}
}
