/*
 * Runs the Noel event screen: a row of reward boxes unlocked by collected candy, a candy shop and
 * a coin exchange, an event countdown, and the saved stars and best scores of the event level.
 * Awake loads the static reward list from DataEventNoelSheet once and also loads the level data.
 * ShowPanelNoel runs CheckBox on each BoxReward and then calls SelectBox, which moves the
 * highlight and fills the reward views through ShowReward. The claim button goes through the
 * manager's ClaimReward to the selected BoxReward, which saves the claim and grants the items. Box
 * ids start at 1 because they are sheet keys, while the list and the saved claim states are
 * indexed from 0, so BoxReward looks them up with idBox - 1.
 */
using Hellmade.Sound;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class EventNoelManager : MonoBehaviour
{
    /// <summary>
    /// One box in the event row, wired up in the inspector. CheckBox must run before ClaimReward,
    /// because CheckBox sets idBox, numberCandy and the two flags that ClaimReward and the manager
    /// read.
    /// </summary>
    [System.Serializable]
    public class BoxReward
    {
        public Transform transformBox;
        public SetAnimBoxNoel animBoxNoel;
        public TextMeshProUGUI textNumberCandy;
        /// <summary>
        /// CheckBox sets this when the candy total reaches the box requirement and the box is still
        /// unclaimed; only ClaimReward clears it.
        /// </summary>
        [HideInInspector]
        public bool canClaimReward = false;
        [HideInInspector]
        public bool rewardClaimed = false;
        /// <summary>
        /// The candy requirement read from sheet row idBox. SelectBox compares it with the
        /// collected total.
        /// </summary>
        [HideInInspector]
        public int numberCandy;
        [SerializeField]
        private int idBox;

        /// <summary>
        /// Reads the requirement from sheet row _idBox and the saved claim state at index _idBox -
        /// 1. A claimed box plays its open animation. An unclaimed box shakes and becomes claimable
        /// once numberCandyEventNoelCollected reaches the requirement, so 40 collected against 40
        /// required qualifies. Neither flag is cleared here, so a repeat call never makes a
        /// claimable box unclaimable again.
        /// </summary>
        public void CheckBox(int _idBox)
        {
            idBox = _idBox;
            numberCandy = DataEventNoelSheet.Get(idBox).numberCandy;
            this.textNumberCandy.text = string.Empty + numberCandy;
            if (SaveDataEventNoel.StateItem(idBox - 1))
            {
                animBoxNoel.SetAnimOpen();
                rewardClaimed = true;
            }
            else
            {
                if (GameContext.numberCandyEventNoelCollected >= numberCandy)
                {
                    animBoxNoel.SetAnimShake();
                    canClaimReward = true;
                }
            }
        }

        /// <summary>
        /// claim reward khi nhấn vào btn Claim
        /// </summary>
        public void ClaimReward()
        {
            // The claim is saved before anything is granted, so the next CheckBox sees the box as
            // opened. The reward row is listRewardBoxNoel[idBox - 1], which GetDataReward built
            // from sheet row idBox.
            SaveDataEventNoel.SetData(idBox - 1);
            animBoxNoel.SetAnimOpen();
            canClaimReward = false;
            rewardClaimed = true;
            // Gems and coins are added to the stash and queued in the result view whatever their
            // amount, including zero.
            CacheGame.AddGems(listRewardBoxNoel[idBox - 1].numberGems);
            CacheGame.AddCoins(listRewardBoxNoel[idBox - 1].numberCoins);
            GetRewardSuccess.current.AddItemToView(PrizeManager.RewardType.Gem, listRewardBoxNoel[idBox - 1].numberGems);
            GetRewardSuccess.current.AddItemToView(PrizeManager.RewardType.Coin, listRewardBoxNoel[idBox - 1].numberCoins);
            var numberCard = listRewardBoxNoel[idBox - 1].numberCard;
            // nameCard decides which card is granted, and each case grants it only when numberCard
            // is positive. "Key" raises the shared totalKeySuperPrize and writes the new total to
            // CacheGame. Each plane or drone name maps to one GameContext value. Any name not
            // listed here grants no card, but the gems, coins and all-drone cards are still
            // granted.
            switch (listRewardBoxNoel[idBox - 1].nameCard)
            {
                case "Key":
                    {
                        if (numberCard > 0)
                        {
                            GetRewardSuccess.current.AddItemToView(PrizeManager.RewardType.Key_Super_Prize, listRewardBoxNoel[idBox - 1].numberCard);
                            GameContext.totalKeySuperPrize += numberCard;
                            CacheGame.KeySuperRize = GameContext.totalKeySuperPrize;
                        }
                    }
                    break;
                case "All Plane":
                    {
                        if (numberCard > 0)
                        {
                            CacheGame.AddCardAllPlane(numberCard);
                            GetRewardSuccess.current.AddItemToView(PrizeManager.RewardType.Card_All_Plane, listRewardBoxNoel[idBox - 1].numberCard);
                        }
                    }
                    break;
                case "Bata FD 01":
                    {
                        if (numberCard > 0)
                        {
                            GetRewardSuccess.current.AddItemToView(PrizeManager.RewardType.Card_Plane, listRewardBoxNoel[idBox - 1].numberCard, GameContext.Plane.BataFD01);
                            DataGame.Current.AddCardPlane(GameContext.Plane.BataFD01, numberCard);
                        }
                    }
                    break;
                case "Sky Wraith":
                    {
                        if (numberCard > 0)
                        {
                            GetRewardSuccess.current.AddItemToView(PrizeManager.RewardType.Card_Plane, listRewardBoxNoel[idBox - 1].numberCard, GameContext.Plane.SkyWraith);
                            DataGame.Current.AddCardPlane(GameContext.Plane.SkyWraith, numberCard);
                        }
                    }
                    break;
                case "Fury Of Ares":
                    {
                        if (numberCard > 0)
                        {
                            GetRewardSuccess.current.AddItemToView(PrizeManager.RewardType.Card_Plane, listRewardBoxNoel[idBox - 1].numberCard, GameContext.Plane.FuryOfAres);
                            DataGame.Current.AddCardPlane(GameContext.Plane.FuryOfAres, numberCard);
                        }
                    }
                    break;
                case "Greataxe":
                    {
                        if (numberCard > 0)
                        {
                            GetRewardSuccess.current.AddItemToView(PrizeManager.RewardType.Card_Plane, listRewardBoxNoel[idBox - 1].numberCard, GameContext.Plane.Greataxe);
                            DataGame.Current.AddCardPlane(GameContext.Plane.Greataxe, numberCard);
                        }
                    }
                    break;
                case "Twilight X":
                    {
                        if (numberCard > 0)
                        {
                            GetRewardSuccess.current.AddItemToView(PrizeManager.RewardType.Card_Plane, listRewardBoxNoel[idBox - 1].numberCard, GameContext.Plane.TwilightX);
                            DataGame.Current.AddCardPlane(GameContext.Plane.TwilightX, numberCard);
                        }
                    }
                    break;
                case "SS Lightning":
                    {
                        if (numberCard > 0)
                        {
                            GetRewardSuccess.current.AddItemToView(PrizeManager.RewardType.Card_Plane, listRewardBoxNoel[idBox - 1].numberCard, GameContext.Plane.SSLightning);
                            DataGame.Current.AddCardPlane(GameContext.Plane.SSLightning, numberCard);
                        }
                    }
                    break;
                case "Warlock":
                    {
                        if (numberCard > 0)
                        {
                            GetRewardSuccess.current.AddItemToView(PrizeManager.RewardType.Card_Plane, listRewardBoxNoel[idBox - 1].numberCard, GameContext.Plane.Warlock);
                            DataGame.Current.AddCardPlane(GameContext.Plane.Warlock, numberCard);
                        }
                    }
                    break;
                case "Auto Gatling Gun":
                    {
                        if (numberCard > 0)
                        {
                            GetRewardSuccess.current.AddItemToView(PrizeManager.RewardType.Card_Drone, listRewardBoxNoel[idBox - 1].numberCard, GameContext.Drone.AutoGatlingGun);
                            DataGame.Current.AddCardDrone(GameContext.Drone.AutoGatlingGun, numberCard);
                        }
                    }
                    break;
                case "Galing Gun":
                    {
                        if (numberCard > 0)
                        {
                            GetRewardSuccess.current.AddItemToView(PrizeManager.RewardType.Card_Drone, listRewardBoxNoel[idBox - 1].numberCard, GameContext.Drone.GatlingGun);
                            DataGame.Current.AddCardDrone(GameContext.Drone.GatlingGun, numberCard);
                        }
                    }
                    break;
                case "Laser":
                    {
                        if (numberCard > 0)
                        {
                            GetRewardSuccess.current.AddItemToView(PrizeManager.RewardType.Card_Drone, listRewardBoxNoel[idBox - 1].numberCard, GameContext.Drone.Laser);
                            DataGame.Current.AddCardDrone(GameContext.Drone.Laser, numberCard);
                        }
                    }
                    break;
                default:
                    break;
            }
            // All-drone cards come from their own column, so they are granted whatever nameCard
            // holds.
            if (listRewardBoxNoel[idBox - 1].numberCardAllDrone > 0)
            {
                GetRewardSuccess.current.AddItemToView(PrizeManager.RewardType.Card_All_Drone, listRewardBoxNoel[idBox - 1].numberCardAllDrone);
                CacheGame.AddCardAllDrone(listRewardBoxNoel[idBox - 1].numberCardAllDrone);
            }
            // The result panel opens only once, after every item above has been queued.
            GetRewardSuccess.current.ShowPanelGetRewardSuccess();
        }
    }

    /// <summary>
    /// The reward contents of one box, read from one DataEventNoelSheet row. List position i holds
    /// the row keyed i + 1.
    /// </summary>
    public class RewardBoxNoel
    {
        public int rewardId;
        public int numberGems;
        public int numberCoins;
        public string nameCard = string.Empty;
        public int numberCard;
        public int numberCardAllDrone;

        public RewardBoxNoel(int _rewardId, int _numberGems, int _numberCoins, string _nameCard, int _numberCard, int _numberCardAllDrone)
        {
            rewardId = _rewardId;
            numberGems = _numberGems;
            numberCoins = _numberCoins;
            nameCard = _nameCard;
            numberCard = _numberCard;
            numberCardAllDrone = _numberCardAllDrone;
        }
    }

    /// <summary>
    /// Public static handle to the instance whose Awake ran last.
    /// </summary>
    public static EventNoelManager Current;
    public GameObject panelNoel;
    public GameObject panelCandyShop;
    public GameObject panelShopCoin;
    public Transform fxSelectBox;
    public TextMeshProUGUI textNumberCandyCollected;
    public TextMeshProUGUI textNumberCandyRequire;
    public GameObject objBtnClaim;
    public GameObject objRequireCandy;
    /// <summary>
    /// All four sliders receive the same value in SetSliderProgress.
    /// </summary>
    public Slider slider1;
    public Slider slider2;
    public Slider slider3;
    public Slider slider4;
    public TextMeshProUGUI textTimeEventNoel;
    public TextMeshProUGUI textTimeEventNoel2;
    public TextMeshProUGUI textTimeEventNoel3;
    public GameObject btnNoel;
    public Text textPriceCandyPack1, textPriceCandyPack2, textPriceCandyPack3;
    /// <summary>
    /// Holds -1 until SelectBox runs. ClaimReward indexes arrBoxRewards with this value, so a box
    /// has to be selected before a claim.
    /// </summary>
    int currentIndexBox = -1;
    public BoxReward[] arrBoxRewards;
    public RewardView[] arrItemView;
    /// <summary>
    /// This list is static, so the first instance to wake builds it and later instances reuse it.
    /// Its length follows that first instance's arrBoxRewards.
    /// </summary>
    public static List<RewardBoxNoel> listRewardBoxNoel;
    /// <summary>
    /// Set when the panel was opened through needShowPanelEventNoel. Closing the panel then loads
    /// the Home scene instead of only hiding it.
    /// </summary>
    bool needBackToHome = false;
    System.DateTime endTimeEventNoel;
    /// <summary>
    /// The seconds left in the event. The countdown coroutine uses it only when less than a day
    /// remains.
    /// </summary>
    double totalSecondEventNoel;
    public DataLevelNoel dataLevelNoel;
    /// <summary>
    /// Makes ShowPanelNoel run CheckBox only the first time the panel opens. Later refreshes come
    /// from PurchaseCandySuccess and the coin exchanges.
    /// </summary>
    bool isCheckedBox = false;
    /// <summary>
    /// How much candy the selected box still lacks, kept for the message in ClaimReward. SelectBox
    /// updates it only when the box is not yet reachable.
    /// </summary>
    int candyRequire;


    private void Awake()
    {
        Current = this;
        SetEndTimeEvent();
        // The null check builds the static list only the first time any instance wakes.
        // GetDataReward only appends, so it needs the list to exist already.
        if (listRewardBoxNoel == null)
        {
            listRewardBoxNoel = new List<RewardBoxNoel>();
            GetDataReward();
        }
        LoadDataLevelNoel();
    }

    /// <summary>
    /// The end time is stored in CacheGame as DateTime.ToBinary text. When nothing is stored yet, a
    /// fixed end date is written, so later runs read that same value back.
    /// </summary>
    private void SetEndTimeEvent()
    {
        var timeBinary = CacheGame.EndTimeEventNoel;
        if (timeBinary == string.Empty)
        {
            endTimeEventNoel = new System.DateTime(2019, 1, 3);
            CacheGame.EndTimeEventNoel = endTimeEventNoel.ToBinary().ToString();
        }
        else
        {
            endTimeEventNoel = System.DateTime.FromBinary(System.Convert.ToInt64(timeBinary));
        }
        var timeSpanNoel = GameContext.GetTimeSpan(endTimeEventNoel, System.DateTime.Now);
        // With a day or more left, whole days are shown, truncated by the int cast, so 2.9 days
        // reads "2 days".
        if (timeSpanNoel.TotalDays >= 1)
        {
            textTimeEventNoel.text = (int)timeSpanNoel.TotalDays + " days";
            textTimeEventNoel2.text = string.Empty + (int)timeSpanNoel.TotalDays;
        }
        else
        {
            textTimeEventNoel2.gameObject.SetActive(false);
            // If the span is zero or negative, the coroutine skips its loop and hides btnNoel at
            // once.
            totalSecondEventNoel = timeSpanNoel.TotalSeconds;
            StartCoroutine(CoroutineCountdownEventNoel());
        }
    }

    private void Start()
    {
        if (GameContext.currentModeGamePlay == GameContext.ModeGamePlay.Noel || GameContext.needShowPanelEventNoel)//từ home vào event noel coi hoặc từ hellosale vào 
        {
            // The one-shot flag is cleared so a later Start does not open the panel again. The
            // close path is switched to loading Home.
            if (GameContext.needShowPanelEventNoel)
            {
                GameContext.needShowPanelEventNoel = false;
                needBackToHome = true;
            }
            ShowPanelNoel();
        }
        SetPricePackCandy();
    }

    /// <summary>
    /// Reads sheet rows 1 to arrBoxRewards.Length in order, so list index i matches box id i + 1.
    /// With 4 boxes, rows 1 to 4 fill indexes 0 to 3. rewardId takes the row's idBox field.
    /// </summary>
    void GetDataReward()
    {
        for (int i = 0; i < arrBoxRewards.Length; i++)
        {
            RewardBoxNoel rewardBox = new RewardBoxNoel(DataEventNoelSheet.Get(i + 1).idBox, DataEventNoelSheet.Get(i + 1).numberGems, DataEventNoelSheet.Get(i + 1).numberCoins, DataEventNoelSheet.Get(i + 1).nameCard, DataEventNoelSheet.Get(i + 1).numberCards, DataEventNoelSheet.Get(i + 1).numberCardAllDrone);
            listRewardBoxNoel.Add(rewardBox);
        }
    }

    /// <summary>
    /// hõ trợ ui chọn một cái box và hiển thị thông tin reward
    /// </summary>
    /// <param name="boxIndex"></param>
    public void SelectBox(int boxIndex)
    {
        // Selecting the box that is already selected does nothing.
        if (boxIndex != currentIndexBox)
        {
            currentIndexBox = boxIndex;
            // The highlight becomes a child of the box and is centred on it by the zero local
            // position.
            fxSelectBox.parent = arrBoxRewards[boxIndex].transformBox;
            fxSelectBox.localPosition = Vector2.zero;
            ShowReward(listRewardBoxNoel[boxIndex]);
            // If the requirement is above the candy total, the claim button is swapped for the
            // missing amount: 50 required with 30 collected shows 20. Otherwise the claim button
            // shows even for a box that is already claimed, and ClaimReward then answers "Already
            // claimed".
            if (arrBoxRewards[boxIndex].numberCandy > GameContext.numberCandyEventNoelCollected)
            {
                objRequireCandy.SetActive(true);
                objBtnClaim.SetActive(false);
                candyRequire = arrBoxRewards[boxIndex].numberCandy - GameContext.numberCandyEventNoelCollected;
                textNumberCandyRequire.text = string.Empty + candyRequire;
            }
            else
            {
                objRequireCandy.SetActive(false);
                objBtnClaim.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Forwards the claim to the selected BoxReward only when CheckBox marked that box claimable.
    /// Otherwise it reports either the earlier claim or the candyRequire value that SelectBox
    /// stored.
    /// </summary>
    public void ClaimReward()
    {
        if (arrBoxRewards[currentIndexBox].canClaimReward)
        {
            arrBoxRewards[currentIndexBox].ClaimReward();
        }
        else
        {
            if (arrBoxRewards[currentIndexBox].rewardClaimed)
            {
                Notification.Current.ShowNotification("Already claimed");
            }
            else
            {
                Notification.Current.ShowNotification(string.Format("You need {0} candy to claim reward", candyRequire));
            }
        }
    }

    public void CheckBox()
    {
        // The loop passes i + 1 as the id, so box ids follow the array order.
        for (int i = 0; i < arrBoxRewards.Length; i++)
        {
            arrBoxRewards[i].CheckBox(i + 1);//i+1 là id của box, bắt đầu từ 1
        }
    }

    /// <summary>
    /// Unity clamps a Slider's value to that slider's own min and max, so each slider's range in
    /// the scene decides how much of it fills.
    /// </summary>
    void SetSliderProgress()
    {
        slider1.value = GameContext.numberCandyEventNoelCollected;
        slider2.value = GameContext.numberCandyEventNoelCollected;
        slider3.value = GameContext.numberCandyEventNoelCollected;
        slider4.value = GameContext.numberCandyEventNoelCollected;
    }

    /// <summary>
    /// Sets the mode to Noel and registers HidePanelNoel with EscapeManager, and HidePanelNoel
    /// removes it again. If box 0 is still selected from an earlier opening, SelectBox(0) returns
    /// without redrawing anything.
    /// </summary>
    public void ShowPanelNoel()
    {
        GameContext.currentModeGamePlay = GameContext.ModeGamePlay.Noel;
        EscapeManager.Current.AddAction(HidePanelNoel);
        // The label shows currentNumberCandyEventNoel, the balance the coin exchange spends. The
        // sliders and boxes use numberCandyEventNoelCollected instead.
        textNumberCandyCollected.text = string.Empty + GameContext.currentNumberCandyEventNoel;
        panelNoel.SetActive(true);
        SetSliderProgress();
        if (!isCheckedBox)
        {
            CheckBox();
            isCheckedBox = true;
        }
        SelectBox(0);
        //show ani
        DOTween.Restart("Panel_Noel");
        DOTween.Play("Panel_Noel");
    }

    /// <summary>
    /// Restores Campaign mode. If needBackToHome is set, it leaves through the loading scene to
    /// Home. Otherwise it plays the Panel_Noel tween backwards.
    /// </summary>
    public void HidePanelNoel()
    {
        EscapeManager.Current.RemoveAction(HidePanelNoel);
        GameContext.currentModeGamePlay = GameContext.ModeGamePlay.Campaign;
        if (needBackToHome)
        {
            SceneContext.sceneName = "Home";
            SelectLevelManager.current.NextToLoadingScene();
        }
        else
        {
            //hidden ani
            DOTween.PlayBackwards("Panel_Noel");
            // The panel is deactivated 0.2 s later, so it stays visible while the reverse tween
            // runs.
            StartCoroutine(GameContext.Delay(0.2f, () => { panelNoel.SetActive(false); }));
        }
    }

    /// <summary>
    /// Fills fixed view slots: 0 gems, 1 coins, 2 key, 3 all-plane cards, 4 one plane's cards, 5
    /// one drone's cards, 6 all-drone cards. A slot is shown only for a positive amount.
    /// </summary>
    void ShowReward(RewardBoxNoel rewardBoxNoel)
    {
        if (rewardBoxNoel.numberGems > 0)
        {
            arrItemView[0].gameObject.SetActive(true);
            arrItemView[0].SetView2(rewardBoxNoel.numberGems);
        }
        else
        {
            arrItemView[0].gameObject.SetActive(false);
        }
        if (rewardBoxNoel.numberCoins > 0)
        {
            arrItemView[1].gameObject.SetActive(true);
            arrItemView[1].SetView2(rewardBoxNoel.numberCoins);
        }
        else
        {
            arrItemView[1].gameObject.SetActive(false);
        }
        // Records which card slot nameCard chose, so the loop below can hide the other card slots.
        int activeReward = 0;
        switch (rewardBoxNoel.nameCard)
        {
            case "Key":
                {
                    activeReward = 2;
                    if (rewardBoxNoel.numberCard > 0)
                    {
                        arrItemView[2].gameObject.SetActive(true);
                        arrItemView[2].SetView2(rewardBoxNoel.numberCard);
                    }
                    else
                    {
                        arrItemView[2].gameObject.SetActive(false);
                    }
                }
                break;
            case "All Plane":
                {
                    activeReward = 3;
                    if (rewardBoxNoel.numberCard > 0)
                    {
                        arrItemView[3].gameObject.SetActive(true);
                        arrItemView[3].SetView2(rewardBoxNoel.numberCard);
                    }
                    else
                    {
                        arrItemView[3].gameObject.SetActive(false);
                    }
                }
                break;
            case "Bata FD 01":
                {
                    activeReward = 4;
                    if (rewardBoxNoel.numberCard > 0)
                    {
                        arrItemView[4].gameObject.SetActive(true);
                        arrItemView[4].SetView2(GameContext.Plane.BataFD01, rewardBoxNoel.numberCard);
                    }
                    else
                    {
                        arrItemView[4].gameObject.SetActive(false);
                    }
                }
                break;
            case "Sky Wraith":
                {
                    activeReward = 4;
                    if (rewardBoxNoel.numberCard > 0)
                    {
                        arrItemView[4].gameObject.SetActive(true);
                        arrItemView[4].SetView2(GameContext.Plane.SkyWraith, rewardBoxNoel.numberCard);
                    }
                    else
                    {
                        arrItemView[4].gameObject.SetActive(false);
                    }
                }
                break;
            case "Fury Of Ares":
                {
                    activeReward = 4;
                    if (rewardBoxNoel.numberCard > 0)
                    {
                        arrItemView[4].gameObject.SetActive(true);
                        arrItemView[4].SetView2(GameContext.Plane.FuryOfAres, rewardBoxNoel.numberCard);
                    }
                    else
                    {
                        arrItemView[4].gameObject.SetActive(false);
                    }
                }
                break;
            case "Greataxe":
                {
                    activeReward = 4;
                    if (rewardBoxNoel.numberCard > 0)
                    {
                        arrItemView[4].gameObject.SetActive(true);
                        arrItemView[4].SetView2(GameContext.Plane.Greataxe, rewardBoxNoel.numberCard);
                    }
                    else
                    {
                        arrItemView[4].gameObject.SetActive(false);
                    }
                }
                break;
            case "Twilight X":
                {
                    activeReward = 4;
                    if (rewardBoxNoel.numberCard > 0)
                    {
                        arrItemView[4].gameObject.SetActive(true);
                        arrItemView[4].SetView2(GameContext.Plane.TwilightX, rewardBoxNoel.numberCard);
                    }
                    else
                    {
                        arrItemView[4].gameObject.SetActive(false);
                    }
                }
                break;
            case "SS Lightning":
                {
                    activeReward = 4;
                    if (rewardBoxNoel.numberCard > 0)
                    {
                        arrItemView[4].gameObject.SetActive(true);
                        arrItemView[4].SetView2(GameContext.Plane.SSLightning, rewardBoxNoel.numberCard);
                    }
                    else
                    {
                        arrItemView[4].gameObject.SetActive(false);
                    }
                }
                break;
            case "Warlock":
                {
                    activeReward = 4;
                    if (rewardBoxNoel.numberCard > 0)
                    {
                        arrItemView[4].gameObject.SetActive(true);
                        arrItemView[4].SetView2(GameContext.Plane.Warlock, rewardBoxNoel.numberCard);
                    }
                    else
                    {
                        arrItemView[4].gameObject.SetActive(false);
                    }
                }
                break;
            case "Auto Gatling Gun":
                {
                    activeReward = 5;
                    if (rewardBoxNoel.numberCard > 0)
                    {
                        arrItemView[5].gameObject.SetActive(true);
                        arrItemView[5].SetView2(GameContext.Drone.AutoGatlingGun, rewardBoxNoel.numberCard);
                    }
                    else
                    {
                        arrItemView[5].gameObject.SetActive(false);
                    }
                }
                break;
            case "Galing Gun":
                {
                    activeReward = 5;
                    if (rewardBoxNoel.numberCard > 0)
                    {
                        arrItemView[5].gameObject.SetActive(true);
                        arrItemView[5].SetView2(GameContext.Drone.GatlingGun, rewardBoxNoel.numberCard);
                    }
                    else
                    {
                        arrItemView[5].gameObject.SetActive(false);
                    }
                }
                break;
            case "Laser":
                {
                    activeReward = 5;
                    if (rewardBoxNoel.numberCard > 0)
                    {
                        arrItemView[5].gameObject.SetActive(true);
                        arrItemView[5].SetView2(GameContext.Drone.Laser, rewardBoxNoel.numberCard);
                    }
                    else
                    {
                        arrItemView[5].gameObject.SetActive(false);
                    }
                }
                break;
            default:
                break;
        }
        // Hides every card slot from 2 to 5 except the one chosen. "Laser" keeps slot 5 and hides
        // slots 2, 3 and 4. An unknown name leaves activeReward at 0, which hides all four.
        for (int i = 2; i <= 5; i++)
        {
            if (i != activeReward)
            {
                arrItemView[i].gameObject.SetActive(false);
            }
        }

        if (rewardBoxNoel.numberCardAllDrone > 0)
        {
            arrItemView[6].gameObject.SetActive(true);
            arrItemView[6].SetView2(rewardBoxNoel.numberCardAllDrone);
        }
        else
        {
            arrItemView[6].gameObject.SetActive(false);
        }

        // The reward view animation replays each time a new box is selected.
        DOTween.Restart("REWARD_EASY_MODE");
        DOTween.Play("REWARD_EASY_MODE");
    }

    /// <summary>
    /// Formats hours, minutes and seconds into two labels, so 3725 s reads "1h 2m5s". Days are
    /// dropped, and the coroutine is only started when less than a day is left.
    /// </summary>
    IEnumerator CoroutineCountdownEventNoel()
    {
        while (totalSecondEventNoel > 0)
        {
            var time = System.TimeSpan.FromSeconds(totalSecondEventNoel);
            textTimeEventNoel.text = time.Hours + "h " + time.Minutes + "m" + time.Seconds + "s";
            textTimeEventNoel3.text = textTimeEventNoel.text;
            // Waits one real second, unaffected by Time.timeScale, before taking one second off
            // the count. When the count reaches zero or below, the loop ends and the event button
            // is hidden.
            yield return new WaitForSecondsRealtime(1);
            totalSecondEventNoel--;
        }
        btnNoel.SetActive(false);
    }

    /// <summary>
    /// Maps the int argument to a PackCandy value (Big_Pack 0, Normal_Pack 1, Mini_Pack 2) and
    /// starts the matching store purchase. Any other value is ignored.
    /// </summary>
    [EnumAction(typeof(PackCandy))]
    public void PurchaseCandy(int pack)
    {
        switch (pack)
        {
            case (int)PackCandy.Big_Pack:
                IAPGameManager.Current.PurchaseCandyBigPack();
                break;
            case (int)PackCandy.Normal_Pack:
                IAPGameManager.Current.PurchaseCandyPack();
                break;
            case (int)PackCandy.Mini_Pack:
                IAPGameManager.Current.PurchaseCandyMiniPack();
                break;
            default:
                break;
        }
    }

    public enum PackCandy
    {
        Big_Pack, Normal_Pack, Mini_Pack
    }

    /// <summary>
    /// CheckBox runs before SelectBox so the selected box shows the new claim state; the index is
    /// cleared first so that SelectBox shows the same box again.
    /// </summary>
    public void PurchaseCandySuccess()
    {
        CheckBox();
        SetSliderProgress();
        textNumberCandyCollected.text = string.Empty + GameContext.currentNumberCandyEventNoel;
        // The selection is saved here before the reset and restored by the SelectBox call.
        int indexBox = currentIndexBox;
        currentIndexBox = -1;
        SelectBox(indexBox);
    }

    /// <summary>
    /// Each price label is paired with its pack by PackCandy value, the same numbering that
    /// PurchaseCandy uses.
    /// </summary>
    void SetPricePackCandy()
    {
        IAPGameManager.Current.SetTextLocalizePricePackCandy(textPriceCandyPack1, (int)PackCandy.Big_Pack);
        IAPGameManager.Current.SetTextLocalizePricePackCandy(textPriceCandyPack2, (int)PackCandy.Normal_Pack);
        IAPGameManager.Current.SetTextLocalizePricePackCandy(textPriceCandyPack3, (int)PackCandy.Mini_Pack);
    }

    /// <summary>
    /// Both shop popups work the same way. Show adds its own hide method to EscapeManager and
    /// restarts its tween. Hide removes that method, plays the tween backwards and deactivates the
    /// popup 0.2 s later.
    /// </summary>
    public void ShowPopupCandyShop()
    {
        EscapeManager.Current.AddAction(HidePopupCandyShop);
        panelCandyShop.SetActive(true);
        DOTween.Restart("CANDY_SHOP");
        DOTween.Play("CANDY_SHOP");
    }


    public void HidePopupCandyShop()
    {
        EscapeManager.Current.RemoveAction(HidePopupCandyShop);
        DOTween.PlayBackwards("CANDY_SHOP");
        StartCoroutine(GameContext.Delay(0.2f, () => { panelCandyShop.SetActive(false); }));
    }

    public void ShowPopupShopCoin()
    {
        EscapeManager.Current.AddAction(HidePopupShopCoin);
        panelShopCoin.SetActive(true);
        DOTween.Restart("CANDY_SHOP_COIN");
        DOTween.Play("CANDY_SHOP_COIN");
    }

    public void HidePopupShopCoin()
    {
        EscapeManager.Current.RemoveAction(HidePopupShopCoin);
        DOTween.PlayBackwards("CANDY_SHOP_COIN");
        StartCoroutine(GameContext.Delay(0.2f, () => { panelShopCoin.SetActive(false); }));
    }

    /// <summary>
    /// Exchanges 10 spendable candy for 1,500 coins, so 25 candy leaves 15. Only
    /// currentNumberCandyEventNoel goes down, while box thresholds read
    /// numberCandyEventNoelCollected, so spending here never relocks a box. With fewer than 10
    /// candy, only the warning is shown.
    /// </summary>
    public void Buy1500Coin()
    {
        if (GameContext.currentNumberCandyEventNoel >= 10)
        {
            GameContext.currentNumberCandyEventNoel -= 10;
            CacheGame.AddCoins(1500);
            Notification.Current.ShowNotification("Coins +1,500");
            CheckBox();
            textNumberCandyCollected.text = string.Empty + GameContext.currentNumberCandyEventNoel;
        }
        else
        {
            Notification.Current.ShowNotification("Not enough Candys");
        }
    }

    /// <summary>
    /// The same exchange at 100 candy for 16,000 coins; 120 candy leaves 20.
    /// </summary>
    public void Buy16000Coin()
    {
        if (GameContext.currentNumberCandyEventNoel >= 100)
        {
            GameContext.currentNumberCandyEventNoel -= 100;
            CacheGame.AddCoins(16000);
            Notification.Current.ShowNotification("Coins +16,000");
            CheckBox();
            textNumberCandyCollected.text = string.Empty + GameContext.currentNumberCandyEventNoel;
        }
        else
        {
            Notification.Current.ShowNotification("Not enough Candys");
        }
    }

    /// <summary>
    /// The same exchange at 500 candy for 90,000 coins.
    /// </summary>
    public void Buy90000Coin()
    {
        if (GameContext.currentNumberCandyEventNoel >= 500)
        {
            GameContext.currentNumberCandyEventNoel -= 500;
            CacheGame.AddCoins(90000);
            Notification.Current.ShowNotification("Coins +90,000");
            CheckBox();
            textNumberCandyCollected.text = string.Empty + GameContext.currentNumberCandyEventNoel;
        }
        else
        {
            Notification.Current.ShowNotification("Not enough Candys");
        }
    }

    /// <summary>
    /// Writes the whole DataLevelNoel into CacheGame as indented JSON. LoadDataLevelNoel reads it
    /// back.
    /// </summary>
    public void SaveDataLevelNoel()
    {
        string json = JsonUtility.ToJson(dataLevelNoel, true);
        CacheGame.DataLevelNoel = json;
    }

    /// <summary>
    /// An empty stored string means no data yet. Zeroed defaults are then created and written back
    /// at once, so later loads take the parse path.
    /// </summary>
    public void LoadDataLevelNoel()
    {
        string json = CacheGame.DataLevelNoel;
        if (json == string.Empty)
        {
            dataLevelNoel = new DataLevelNoel();
            dataLevelNoel.numberStar = 0;
            dataLevelNoel.scoreEasy = 0;
            dataLevelNoel.scoreNormal = 0;
            dataLevelNoel.scoreHard = 0;
            CacheGame.DataLevelNoel = JsonUtility.ToJson(dataLevelNoel, true);
            Debug.Log("Data Level Noel:" + CacheGame.DataLevelNoel);
        }
        else
        {
            this.dataLevelNoel = JsonUtility.FromJson<DataLevelNoel>(json);
            Debug.Log("Data Level Noel:" + this.dataLevelNoel);
        }
    }

    /// <summary>
    /// Stars only rise. Passing Easy, Normal or Hard raises numberStar to 1, 2 or 3 but never
    /// lowers it, so passing Easy with 2 stars keeps 2. Each mode keeps its best score, and the
    /// data is saved after every call, whether or not anything changed.
    /// </summary>
    public void SetDataLevelNoel(GameContext.ModeLevel modeLevel, int score, bool isPassLevel)
    {
        switch (modeLevel)
        {
            case GameContext.ModeLevel.Easy:
                {
                    if (isPassLevel && dataLevelNoel.numberStar < 1)
                    {
                        dataLevelNoel.numberStar = 1;
                    }
                    if (score > dataLevelNoel.scoreEasy)
                    {
                        dataLevelNoel.scoreEasy = score;
                    }
                }
                break;
            case GameContext.ModeLevel.Normal:
                {
                    if (isPassLevel&&dataLevelNoel.numberStar < 2)
                    {
                        dataLevelNoel.numberStar = 2;
                    }
                    if (score > dataLevelNoel.scoreNormal)
                    {
                        dataLevelNoel.scoreNormal = score;
                    }
                }
                break;
            case GameContext.ModeLevel.Hard:
                {
                    if (isPassLevel&&dataLevelNoel.numberStar < 3)
                    {
                        dataLevelNoel.numberStar = 3;
                    }
                    if (score > dataLevelNoel.scoreHard)
                    {
                        dataLevelNoel.scoreHard = score;
                    }
                }
                break;
            default:
                break;
        }
        SaveDataLevelNoel();
    }

    /// <summary>
    /// Copies the saved star count into GameContext.numberStarCurrentLvl, then opens the reward
    /// stage panel and plays the tap sound.
    /// </summary>
    public void GoToPlayLevelNoel()
    {
        GameContext.numberStarCurrentLvl = dataLevelNoel.numberStar;
        RewardStageManager.current.ShowPanelReward();
        EazySoundManager.PlayUISound(AudioCache.UISound.tap);
    }
}

/// <summary>
/// Saved progress in the event level: the star count from 0 to 3 set by SetDataLevelNoel, and the
/// best score for each mode.
/// </summary>
public class DataLevelNoel
{
    public int numberStar;
    public int scoreEasy;
    public int scoreNormal;
    public int scoreHard;
}
