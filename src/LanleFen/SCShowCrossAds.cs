/*
 * A network message for the sc_show_cross_ads event; when its data arrives, it passes both URLs to
 * CrossPromotionManager.ShowInterstitial.
 */
using LanleFen.Network;

namespace LanleFen
{
	public class SCShowCrossAds : SCMessage
	{
		public string urlImage;

		public string urlStore;

		public override string GetEvent() => "sc_show_cross_ads";

		public override void OnData() => CrossPromotionManager.Instance.ShowInterstitial(urlImage, urlStore);
	}
}
