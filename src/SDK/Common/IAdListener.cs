/*
 * Callbacks reporting an ad opening, failing with an error, or being dismissed.
 */
namespace SDK.Common {
	internal interface IAdListener {
		void OnOpendListener(string adsType, string param);

		void OnFailedListener(string adsType, string param, string error);

		void OnDismissListener(string adsType, string param);
	}
}
