/*
 * Drives the login-bonus screen: it builds the ten reward icons, stamps the days already logged,
 * and then pages to the next-reward view. InitSceneAsync clears the previous run and loads the
 * animation, stamp prefabs, mask and navigator character. It then has Startup000142BonusIcon fill
 * itemList, getItem and nextItem, and finally sets isVoice. Update picks up isVoice to play the
 * greeting and place stamps on a timer through SetStamp. onNextButton moves pageCount from 0 to 3:
 * stamp everything at once, show the next page, then leave for mypage. pageCount, count, totalTime
 * and waitTime are shared by Update, SetStamp and onNextButton, so the timer path and the tap path
 * hand off through them.
 */
using System.Collections;
using System.Collections.Generic;
using System.LinqEx;
using UnityEngine;

/// <summary>
/// ログインボーナス画面.
/// </summary>
public class Startup000142Menu : Startup000142MenuBase
{
    /// <summary>
    /// The login page.
    /// ログインボーナスのページ.
    /// 履歴＜1＞、一時的ページ＜0＞.
    /// </summary>
    public int loginPage;

    /// <summary>
    /// The login bonus. プレイヤーのログインボーナス.
    /// </summary>
    SM.PlayerLoginBonus loginBonus;

    /// <summary>
    /// The total day.  アイコン描画日数.
    /// </summary>
    public int loginTotalDay = 5;

    /// <summary>
    /// The face name.
    /// </summary>
    string faceName = "happy";

    /// <summary>
    /// The login animation obj.
    /// </summary>
    [SerializeField]
    GameObject loginAnimationObj;

    /// <summary>
    /// The flare list.
    /// </summary>
    [SerializeField]
    GameObject flare01;
    [SerializeField]
    GameObject flare02;

    /// <summary>
    /// The ring.
    /// </summary>
    [SerializeField]
    GameObject ring;

    /// <summary>
    /// The get.
    /// </summary>
    [SerializeField]
    GameObject get;

    /// <summary>
    /// The next.
    /// </summary>
    [SerializeField]
    GameObject next;

    /// <summary>
    /// The next base line.
    /// </summary>
    [SerializeField]
    GameObject nextBaseLine;

    /// <summary>
    /// The finish stamp.
    /// </summary>
    [SerializeField]
    GameObject finishStamp;

    /// <summary>
    /// The today stamp.
    /// </summary>
    [SerializeField]
    GameObject todayStamp;

    /// <summary>
    /// The chara container.
    /// </summary>
    [SerializeField]
    GameObject charaContainer;

    /// <summary>
    /// The scale.
    /// </summary>
    public float scale = 1.5f;

    /// <summary>
    /// The mask sprite.
    /// </summary>
    [SerializeField]
    Texture2D maskSprite;

    /// <summary>
    /// The depth.
    /// </summary>
    public int depth = 10;

    /// <summary>
    /// The next line alpha time.
    /// </summary>
    [SerializeField]
    float nextLineAlphaTime = 0.2f;

    /// <summary>
    /// The next line alpha wait.
    /// </summary>
    [SerializeField]
    float nextLineAlphaWait = 0.3f;

    /// <summary>
    /// Filled by Startup000142BonusIcon; InitAsync destroys every entry and clears all three lists.
    /// </summary>
    public List<GameObject> itemList = new List<GameObject>();
    public List<GameObject> newItemList = new List<GameObject>();
    public List<GameObject> stampList = new List<GameObject>();

    [SerializeField]
    GameObject listBaseObj;

    [SerializeField]
    GameObject newListBaseObj;

    /// <summary>
    /// Stamp parents indexed by day minus one; needs at least loginTotalDay entries.
    /// </summary>
    public GameObject[] listIcons;

    /// <summary>
    /// Slot 0 of the new list, set only when the new list is built; nextPage shows it when the
    /// cycle rolls over.
    /// </summary>
    public GameObject newNextItem;

    /// <summary>
    /// Today's icon from setObj, replaced in InitSceneAsync by its clone in the main slot and
    /// destroyed in nextPage.
    /// </summary>
    public GameObject getItem;

    /// <summary>
    /// Tomorrow's icon from setObj; nextPage replaces it with its clone in the main slot.
    /// </summary>
    public GameObject nextItem;

    [SerializeField]
    GameObject mainItemBaseObj;

    bool isStamp = false;

    /// <summary>
    /// 0 while stamping, 1 once all stamps are down, 2 on the next-reward page, 3 after leaving.
    /// The timed stamp path can also raise it from 0 to 1.
    /// </summary>
    int pageCount = 0;

    public GameObject fade;
    bool isFade;

    GameObject naviChara;

    bool isVoice = false;
    bool isWait = false;
    /// <summary>
    /// Time of the next timed stamp; it starts at 2.5 s and grows by plusTime after each tick.
    /// </summary>
    float waitTime = 2.5f;
    float plusTime = 0.15f;
    float totalTime = 0.0f;
    /// <summary>
    /// Elapsed time at which the today stamp is placed on the timed path.
    /// </summary>
    float endWaitTime = 4.5f;
    /// <summary>
    /// Next listIcons slot for a finished stamp.
    /// </summary>
    int count = 0;

    public void onNextButton()
    {
        Singleton<NGSoundManager>.GetInstance().stopSE();

        Debug.LogWarning("page = " + pageCount);

        // First tap during timed stamping: stopping the timer and stamping at once skips the
        // animation.
        if (pageCount == 0)
        {
            pageCount++;
            isWait = false;
            SetStamp(true);
        }
        else if (pageCount == 1)
        {
            // Second tap, or first tap if the timer already finished stamping.
            pageCount++;
            changeFace(faceName);
            Singleton<NGSoundManager>.GetInstance().stopVoice();
            Singleton<NGSoundManager>.GetInstance().playVoiceByStringID(9999, "durin_0005");
            Singleton<NGSoundManager>.GetInstance().playSE("SE_1002");
            nextPage();
        }
        else if (pageCount == 2)
        {
            // Third tap leaves; at pageCount 3 later taps do nothing.
            pageCount++;
            Singleton<NGSoundManager>.GetInstance().playSE("SE_1002");
            Singleton<NGSceneManager>.GetInstance().changeScene("mypage");
        }
    }

    /// <summary>
    /// Shows the next page.
    /// </summary>
    void nextPage()
    {
        // Swaps the today view for the next-reward view; the login animation object is no longer
        // needed.
        get.SetActive(false);
        next.SetActive(true);
        newListBaseObj.SetActive(true);
        Destroy(loginAnimationObj);

        // Only true for login_days of exactly 10 (loginPage 1, day 10): the cycle restarts, so the
        // next reward comes from the new list, and the old stamps and icons are destroyed.
        if (loginTotalDay == 10 && loginPage == 1)
        {
            nextItem = newNextItem.Clone(mainItemBaseObj.transform);

            foreach (GameObject go in stampList)
            {
                Destroy(go);
            }

            foreach (GameObject go in itemList)
            {
                Destroy(go);
            }
        }
        else
        {
            // nextItem now refers to the clone; the list icon it was cloned from stays in
            // itemList.
            nextItem = nextItem.Clone(mainItemBaseObj.transform);
        }

        // Removes today's main-slot clone made in InitSceneAsync.
        Destroy(getItem);

        UIWidget nextUW = nextBaseLine.GetComponent<UIWidget>();
        // Starts fully transparent so the line fades in.
        nextUW.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        TweenAlpha tw = nextBaseLine.GetComponent<TweenAlpha>();

        // The first visit adds and configures the tween with its delay; later visits reuse it
        // through TweenAlpha.Begin, which sets no delay here.
        if (tw == null)
        {
            tw = nextBaseLine.AddComponent<TweenAlpha>();
            tw.from = 0.0f;
            tw.to = 1.0f;
            tw.duration = nextLineAlphaTime;
            tw.delay = nextLineAlphaWait;
            tw.PlayForward();
        }
        else
        {
            TweenAlpha.Begin(nextBaseLine, nextLineAlphaTime, 1.0f);
        }

        // Matches on the raw login_days (e.g. 23, not the display day 3) to pick this step's
        // next-reward message.
        TxtNavi.text = MasterData.LoginbonusRewardList
            .Where(x => x.loginbonus == loginBonus.loginbonus)
            .Where(x => x.number == loginBonus.login_days)
            .First().next_reward_message;
    }

    /// <summary>
    /// Undoes any earlier run so icons and stamps don't pile up when the scene is set up again.
    /// </summary>
    void InitAsync()
    {
        foreach (GameObject go in stampList)
        {
            Destroy(go);
        }

        foreach (GameObject go in itemList)
        {
            Destroy(go);
        }

        foreach (GameObject go in newItemList)
        {
            Destroy(go);
        }

        Destroy(getItem);
        Destroy(nextItem);
        Destroy(naviChara);

        stampList.Clear();
        itemList.Clear();
        newItemList.Clear();

        // Restores the stamping timers to their starting values.
        pageCount = 0;
        count = 0;
        totalTime = 0.0f;
        waitTime = 2.5f;
        // Raw day count here; InitSceneAsync later reduces it to 1–10 when it is 10 or more.
        loginTotalDay = loginBonus.login_days;

        // Fade sprite starts invisible.
        fade.GetComponent<UI2DSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
    }

    /// <summary>
    /// Inits the scene async.
    /// シーンの初期化処理
    /// </summary>
    /// <param name="lB">Login bonus.</param>
    public IEnumerator InitSceneAsync(SM.PlayerLoginBonus lB)
    {
        // Must be set before InitAsync, which reads login_days from it.
        loginBonus = lB;

        InitAsync();

        next.SetActive(false);
        fade.SetActive(false);
        // Kept active while icons are built, because BonusIcon starts coroutines on its own
        // GameObject; it is hidden again after setup until nextPage.
        newListBaseObj.SetActive(true);

        //演出用
        var animeF = Res.Animations.longin_bonus.LoginAnimationRoot.Load<GameObject>();
        IEnumerator e = animeF.Wait();
        while (e.MoveNext())
        {
            yield return e.Current;
        }
        var loginAnime = animeF.Result;

        //ログインスタンプ(完了)
        var finishF = Res.Prefabs.startup000_14.slc_Stamp_Finished.Load<GameObject>();
        e = finishF.Wait();
        while (e.MoveNext())
        {
            yield return e.Current;
        }
        // Loaded prefabs replace any inspector value of finishStamp and todayStamp.
        finishStamp = finishF.Result;
        //ログインスタンプ(継続中)
        var todayF = Res.Prefabs.startup000_14.slc_Stamp_Today.Load<GameObject>();
        e = todayF.Wait();
        while (e.MoveNext())
        {
            yield return e.Current;
        }
        todayStamp = todayF.Result;

        //キャラクターのマスク
        var futureC = Res.GUI._009_3_sozai.mask_Chara_C.Load<Sprite>();
        e = futureC.Wait();
        while (e.MoveNext())
        {
            yield return e.Current;
        }
        // Only the texture is kept; it becomes the navigator's mask.
        maskSprite = futureC.Result.texture;
        //キャラ呼び出し
        var naviF = MobUnits.LoadStory(0);
        e = naviF.Wait();
        while (e.MoveNext())
        {
            yield return e.Current;
        }
        // Character is parented under charaContainer, then masked, scaled and layered.
        naviChara = naviF.Result.Clone(charaContainer.transform);
        //マスク貼り付け
        NGxMaskSpriteWithScale mask = naviChara.GetComponent<NGxMaskSpriteWithScale>();
        mask.maskTexture = maskSprite;
        mask.FitMask();

        naviChara.transform.localScale = new Vector3(scale, scale, 1f);
        naviChara.GetComponent<UIWidget>().depth = depth;

        //スタンプ用アイコンセット
        if (loginTotalDay < 10)
        {
            // Under 10 days: all ten icons go to the main list as normal icons.
            e = SetIcons(listBaseObj, false, false);
            while (e.MoveNext())
            {
                yield return e.Current;
            }
        }
        else
        {
            // Example: 23 days gives page 2, day 3; 20 gives page 2, day 0, which becomes day 10.
            loginPage = loginTotalDay / 10;
            loginTotalDay = loginTotalDay % 10;

            Debug.LogWarning("day = " + loginTotalDay);

            if (loginTotalDay == 0)
            {
                loginTotalDay = 10;

                //履歴の1ページ目
                if (loginTotalDay == 10 && loginPage == 1)
                {
                    // Only at exactly 10 days is the new list built as well, so nextPage can show
                    // its first icon.
                    e = SetIcons(newListBaseObj, true, false);
                    while (e.MoveNext())
                    {
                        yield return e.Current;
                    }
                }

                e = SetIcons(listBaseObj, false, false);
                while (e.MoveNext())
                {
                    yield return e.Current;
                }
            }
            else
            {
                // Days 11–19, 21–29 and so on: a mid-cycle day uses the main list only.
                e = SetIcons(listBaseObj, false, true);
                while (e.MoveNext())
                {
                    yield return e.Current;
                }
            }
        }

        //最終日
        getItem = getItem.Clone(mainItemBaseObj.transform);

        // getItem has just been swapped for its clone under mainItemBaseObj; the animation is then
        // instantiated without a parent.
        loginAnimationObj = loginAnime.Clone();
        // Uses the raw login_days again, here for today's reward message.
        TxtNavi.text = MasterData.LoginbonusRewardList
            .Where(x => x.loginbonus == loginBonus.loginbonus)
            .Where(x => x.number == loginBonus.login_days)
            .First().reward_message;

        newListBaseObj.SetActive(false);
        flare01.SetActive(true);
        flare02.SetActive(true);
        ring.SetActive(true);
        get.SetActive(true);

        // Update reads this on the next frame and starts the voice and stamp timer.
        isVoice = true;
    }

    IEnumerator SetIcons(GameObject listBase, bool isNew = false, bool c = false)
    {
        Startup000142BonusIcon icon = listBase.GetComponent<Startup000142BonusIcon>();

        // Always ten slots; slot i shows reward number i+1 (slot 0 is reward 1).
        for (int i = 0; i < 10; i++)
        {
            int rewardNumber = i;
            rewardNumber++;

            var reward_data = MasterData.LoginbonusRewardList
                .Where(x => x.loginbonus == loginBonus.loginbonus)
                .Where(x => x.number == rewardNumber)
                .First();

            MasterDataTable.CommonRewardType rewardType = reward_data.reward_type;
            int id = reward_data.reward_id;
            int value = reward_data.reward_quantity;

            IEnumerator e;

            // Unit, supply and gear look up their master record by reward_id; every other type,
            // known or not, goes to SetItem, which uses only the type and quantity.
            switch (rewardType)
            {
                //ユニット
                case MasterDataTable.CommonRewardType.unit:
                    MasterDataTable.UnitUnit unit = MasterData.UnitUnit[id];
                    e = icon.SetUnit(unit, i, isNew);
                    // Each icon is finished before the next slot starts, so slots fill in order.
                    while (e.MoveNext())
                    {
                        yield return e.Current;
                    }
                    break;

                //サプライ
                case MasterDataTable.CommonRewardType.supply:
                    MasterDataTable.SupplySupply supply = MasterData.SupplySupply[id];
                    e = icon.SetSupply(supply, i, value, isNew);
                    while (e.MoveNext())
                    {
                        yield return e.Current;
                    }
                    break;

                //装備品
                case MasterDataTable.CommonRewardType.gear:
                    MasterDataTable.GearGear gear = MasterData.GearGear[id];
                    e = icon.SetGear(gear, i, isNew);
                    while (e.MoveNext())
                    {
                        yield return e.Current;
                    }
                    break;

                //その他のオブジェクト
                case MasterDataTable.CommonRewardType.money:
                case MasterDataTable.CommonRewardType.peculiar:
                case MasterDataTable.CommonRewardType.player_exp:
                case MasterDataTable.CommonRewardType.unit_exp:
                case MasterDataTable.CommonRewardType.gear_experience_point:
                case MasterDataTable.CommonRewardType.gear_training_point:
                case MasterDataTable.CommonRewardType.coin:
                case MasterDataTable.CommonRewardType.recover:
                case MasterDataTable.CommonRewardType.max_unit:
                case MasterDataTable.CommonRewardType.max_item:
                case MasterDataTable.CommonRewardType.medal:
                case MasterDataTable.CommonRewardType.friend_point:
                case MasterDataTable.CommonRewardType.deck:
                default:
                    e = icon.SetItem(i, rewardType, value, isNew);
                    while (e.MoveNext())
                    {
                        yield return e.Current;
                    }
                    break;
            }
        }
    }

    void Update()
    {
        // One-shot: plays the greeting once, then hands over to the stamp timer.
        if (isVoice)
        {
            isVoice = false;
            Singleton<NGSoundManager>.GetInstance().playVoiceByStringID(9999, "durin_navi_0062");
            Singleton<NGSoundManager>.GetInstance().playSE("SE_1032");
            isWait = true;
        }

        if (isWait)
        {
            totalTime += Time.deltaTime;

            // Each time this fires the threshold moves 0.15 s further. On day 5, finished stamps
            // land at about 2.5, 2.65, 2.8 and 2.95 s, and the today stamp once SetStamp sees
            // totalTime reach endWaitTime.
            if (totalTime >= waitTime)
            {
                waitTime = waitTime + plusTime;

                if (!isStamp)
                {
                    SetStamp();
                }
            }
        }

        if (isFade)
        {
            UI2DSprite ui = fade.GetComponent<UI2DSprite>();

            float alpha = ui.color.a;

            // The timer only runs once the fade sprite is fully opaque; after waitTime more
            // seconds the scene switches to mypage.
            if (alpha == 1.0f)
            {
                totalTime += Time.deltaTime;

                if (totalTime >= waitTime)
                {
                    isFade = false;
                    totalTime = 0.0f;
                    Singleton<NGSceneManager>.GetInstance().changeScene("mypage");
                }
            }
        }
    }

    void changeFace(string name)
    {
        // The face coroutine runs on this menu, not on the character.
        NGxFaceSprite face = naviChara.GetComponent<NGxFaceSprite>();
        StartCoroutine(face.ChangeFace(name));
    }


    void onStampSE()
    {
        // Stops the previous sound so rapid stamps don't overlap.
        Singleton<NGSoundManager>.GetInstance().stopSE();
        Singleton<NGSoundManager>.GetInstance().playSE("SE_1033");
    }

    void SetStamp(bool atOnce = false)
    {
        if (!atOnce)
        {
            // Finished stamps cover the days before today, one per tick. Example on day 5: slots
            // 0–3.
            if (count < loginTotalDay - 1)
            {
                GameObject stamp = finishStamp.Clone(listIcons[count].transform);
                stampList.Add(stamp);
                count++;
                onStampSE();
            }

            //最後のスタンプ
            if (totalTime >= endWaitTime)
            {
                // Runs once total elapsed time reaches endWaitTime, not when count runs out, so
                // the today stamp follows the finished ones. Raising pageCount means the next tap
                // goes straight to the next page.
                isWait = false;

                count = 0;
                GameObject stamp = todayStamp.Clone(listIcons[loginTotalDay - 1].transform);
                stampList.Add(stamp);

                totalTime = 0.0f;
                waitTime = 2.5f;

                pageCount++;
                onStampSE();
            }
        }
        else
        {
            // Tap path: the stamp sound plays once, not once per stamp.
            onStampSE();

                // Resumes at count, so stamps the timer already placed are not cloned again.
                while (count < loginTotalDay - 1)
                {
                    GameObject stamp = finishStamp.Clone(listIcons[count].transform);
                    stampList.Add(stamp);
                    count++;
                }

            count = 0;
            // Today's stamp goes in slot loginTotalDay - 1, e.g. slot 4 on day 5.
            stampList.Add(todayStamp.Clone(listIcons[loginTotalDay - 1].transform));
        }
    }

}
