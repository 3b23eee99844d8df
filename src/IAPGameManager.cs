using Billing;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// In-app purchases through the store: the candy packs of the Noel event.
/// </summary>
public class IAPGameManager : MonoBehaviour
{
    public static IAPGameManager Current;

    // In the order of EventNoelManager.PackCandy: big, normal, mini
    public static readonly string[] candyPackIds = { "candy_big_pack", "candy_pack", "candy_mini_pack" };
    public static readonly int[] candyPackAmounts = { 1200, 500, 100 };

    private void Awake()
    {
        Current = this;
    }

    public void PurchaseCandyBigPack()
    {
        PurchaseCandy((int)EventNoelManager.PackCandy.Big_Pack);
    }

    public void PurchaseCandyPack()
    {
        PurchaseCandy((int)EventNoelManager.PackCandy.Normal_Pack);
    }

    public void PurchaseCandyMiniPack()
    {
        PurchaseCandy((int)EventNoelManager.PackCandy.Mini_Pack);
    }

    /// <summary>
    /// A paid pack adds its candy to what can be spent and to what is collected.
    /// </summary>
    void PurchaseCandy(int pack)
    {
        Store.Purchase(candyPackIds[pack], paid =>
        {
            if (paid)
            {
                GameContext.currentNumberCandyEventNoel += candyPackAmounts[pack];
                GameContext.numberCandyEventNoelCollected += candyPackAmounts[pack];
                EventNoelManager.Current.PurchaseCandySuccess();
            }
            else
            {
                Notification.Current.ShowNotification("Purchase failed");
            }
        });
    }

    public void SetTextLocalizePricePackCandy(Text textPrice, int pack)
    {
        textPrice.text = Store.GetPrice(candyPackIds[pack]);
    }
}
