/*
 * Lays out the scene's objects in one call to Build, which Program makes at start and again on
 * restart, passing the port the server reports. Node makes a named GameObject, sets whether it is
 * active and parents it. Add puts one component on a new active node. The panels the game opens
 * later are made inactive, so they stay hidden until game code turns them on.
 */
using System.Linq;
using Billing;
using LanleFen;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's one scene, built in code as its scene file would hold it: the objects, their
/// components and the fields their inspectors set. Objects that read those fields as they wake
/// are filled while inactive, then activated, as a loading scene does.
/// </summary>
public static class ExampleScene
{
    /// <summary>
    /// The host is the loopback address as text, so the client connects to a server on this machine
    /// at the given port.
    /// </summary>
    public static void Build(int serverPort)
    {
        var net = Add<NetMonobehavior>("net");
        net.host = System.Net.IPAddress.Loopback.ToString();
        net.port = serverPort;

        var popup = Node("popup");
        // The InputField is on the same object as the controller, so the type command reaches it
        // by the object name popup.
        popup.AddComponent<PopupLoginController>().inputName = popup.AddComponent<InputField>();

        var notification = Add<Notification>("notification");
        // The panel is an inactive child and the text is a child of the panel, so the text stays
        // hidden, and out of show's output, until the panel is activated.
        notification.panelNotification = Node("notice", notification.gameObject, false);
        notification.textNotification = Add<Text>("noticeText", notification.panelNotification);

        var rewardSuccess = Add<GetRewardSuccess>("rewardSuccess");
        rewardSuccess.panelGetRewardSuccess = Node("rewardSuccessPanel", rewardSuccess.gameObject, false);
        rewardSuccess.textItems = Add<Text>("rewardSuccessItems", rewardSuccess.panelGetRewardSuccess);

        Add<EscapeManager>("escape");
        Add<SelectLevelManager>("selectLevel");
        // Both panels are made inactive at the scene root, not under the objects of their
        // managers.
        Add<RewardStageManager>("rewardStage").panelReward = Node("rewardStagePanel", null, false);
        Add<InfoItemReward>("infoItem").popupInfoItemNoel = Node("infoItemNoelPopup", null, false);
        var infoCandy = Node("infoCandy");
        infoCandy.AddComponent<Button>();
        infoCandy.AddComponent<ShowInfoItemCany>();

        // Two rank lists, rank0 and rank1, each with its Text on its own object.
        Add<LeaderBoardController>("leaderboard").arrListRank = Enumerable.Range(0, 2).Select(i =>
        {
            var list = Add<ListRankController>("rank" + i);
            list.textListRank = list.gameObject.AddComponent<Text>();
            return list;
        }).ToArray();

        // Pack ids are registered before the IAPGameManager object exists, with pack 0 at $9.99, 1
        // at $4.99 and 2 at $0.99. The price list has three entries, so candyPackIds must hold no
        // more than three ids.
        for (int pack = 0; pack < IAPGameManager.candyPackIds.Length; pack++)
        {
            Store.AddProduct(IAPGameManager.candyPackIds[pack], new[] { "$9.99", "$4.99", "$0.99" }[pack]);
        }
        Add<IAPGameManager>("iap");

        BuildNoel();
    }

    static void BuildNoel()
    {
        // Only this root starts inactive. btnNoel and panelNoel are made at the scene root, not
        // under it, so they do not follow its active state.
        var noelObject = Node("noel", null, false);
        var noel = noelObject.AddComponent<EventNoelManager>();
        noel.btnNoel = Node("btnNoel");
        noel.textTimeEventNoel3 = Add<TextMeshProUGUI>("btnNoelTime", noel.btnNoel);
        noel.panelNoel = Node("panelNoel", null, false);
        var panel = noel.panelNoel;
        noel.textTimeEventNoel = Add<TextMeshProUGUI>("timeEvent", panel);
        noel.textTimeEventNoel2 = Add<TextMeshProUGUI>("timeEventDays", panel);
        noel.textNumberCandyCollected = Add<TextMeshProUGUI>("candy", panel);
        noel.slider1 = Add<Slider>("slider1", panel);
        noel.slider2 = Add<Slider>("slider2", panel);
        noel.slider3 = Add<Slider>("slider3", panel);
        noel.slider4 = Add<Slider>("slider4", panel);
        // Eight boxes, box1 to box8, counted from 1 like the ids of DataEventNoelSheet, whose
        // table has eight rows. Each box's transform, animation and candy label come from one
        // object.
        noel.arrBoxRewards = Enumerable.Range(1, 8).Select(i =>
        {
            var box = Add<SetAnimBoxNoel>("box" + i, panel);
            return new EventNoelManager.BoxReward
            {
                transformBox = box.transform,
                animBoxNoel = box,
                textNumberCandy = box.gameObject.AddComponent<TextMeshProUGUI>(),
            };
        }).ToArray();
        noel.fxSelectBox = Node("fxSelectBox", panel).transform;
        noel.arrItemView = Enumerable.Range(0, 7).Select(i =>
        {
            var view = Add<RewardView>("item" + i, panel);
            view.textValue = view.gameObject.AddComponent<Text>();
            return view;
        }).ToArray();
        noel.objBtnClaim = Node("btnClaim", panel);
        noel.objRequireCandy = Node("requireCandy", panel);
        noel.textNumberCandyRequire = Add<TextMeshProUGUI>("candyRequire", noel.objRequireCandy);
        // The candy shop and the coin shop are inactive children of the inactive panel. The three
        // price labels are inside the candy shop.
        noel.panelCandyShop = Node("candyShop", panel, false);
        noel.textPriceCandyPack1 = Add<Text>("priceBigPack", noel.panelCandyShop);
        noel.textPriceCandyPack2 = Add<Text>("pricePack", noel.panelCandyShop);
        noel.textPriceCandyPack3 = Add<Text>("priceMiniPack", noel.panelCandyShop);
        noel.panelShopCoin = Node("coinShop", panel, false);
        noelObject.SetActive(true);
    }

    /// <summary>
    /// An inactive node hides its whole subtree, as the candy shop does for its price labels.
    /// </summary>
    static GameObject Node(string name, GameObject parent = null, bool active = true)
    {
        var node = new GameObject(name);
        node.SetActive(active);
        if (parent != null)
        {
            node.transform.parent = parent.transform;
        }
        return node;
    }

    static T Add<T>(string name, GameObject parent = null) where T : Component
    {
        return Node(name, parent).AddComponent<T>();
    }
}
