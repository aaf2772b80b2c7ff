/*
 * A single stage card in a horizontal scroll of extra quest stages. Init stores the scene, gathers
 * the widgets to tint, places the card by stage number, shows its labels and markers, and wires
 * the button to PopupJudge. While the scroll moves, ChangeToneConditionJudge shrinks and grays the
 * card in proportion to its distance from the center, up to one grid cell. centerAnimation
 * restores full color and plays the scale tween when the card becomes centered. A tap checks unit
 * and item limits and then AP. QuestTimeCompare then asks the server for the time and either opens
 * the stage scene or shows an alert.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SM;

public class Quest00220Hscroll : MonoBehaviour
{
    [SerializeField]
    UILabel apCost;
    [SerializeField]
    UISprite newSprite;
    [SerializeField]
    UISprite clearSprite;
    [SerializeField]
    Transform StageNumbersParent;
    [SerializeField]
    List<UISprite> StageNumbers;
    [SerializeField]
    UIButton StageButton;
    [SerializeField]
    float defaultScale;
    [SerializeField]
    float changedScale;
    [SerializeField]
    float SpaceValue;
    [SerializeField]
    List<UIWidget> ObjWidgets;
	public GameObject Mask;
    [SerializeField]
    int StageNumber;
    [SerializeField]
    int ID;
    [SerializeField]
    int AP;
    [SerializeField]
    GameObject MissionDescription;
    [SerializeField]
    UISprite StageBounas;

    bool anim = false;

    Quest00220Scene scene00220;

    /// <summary>
    /// Returns the card's local x, not a stored start value.
    /// </summary>
    public float defaultPosition()
    {
        return transform.localPosition.x;
    }
    
    public float spaceValue()
    {
        return SpaceValue;
    }

    public int id()
    {
        return ID;
    }

    public int stageNumber()
    {
        return StageNumber;
    }

    /// <summary>
    /// Both branches return the field's current value.
    /// </summary>
    public GameObject MissionDescriptionProperty
    {
        get
        {
            if (MissionDescription == null)
            {
                return null;
            }

            return MissionDescription;
        }

        set { MissionDescription = value; }
    }

    /// <summary>
    /// Must run before ChangeToneConditionJudge, since SpaceValue becomes its divisor; the parent
    /// must carry a UIGrid, whose cellWidth sets one step of full fade.
    /// </summary>
    public void onSetValue()
    {
        defaultScale = 1f;
        changedScale = 0.9f;
    
        SpaceValue = transform.parent.GetComponent<UIGrid>().cellWidth;
    }

    /// <summary>
    /// Rebuilds both lists on each call; ObjWidgets gets the AP label, the new and clear sprites,
    /// the button, and one widget per child of StageNumbersParent.
    /// </summary>
    void WidgetGetInit()
    {
        ObjWidgets = new List<UIWidget>();
        ObjWidgets.Add(apCost.transform.GetComponent<UIWidget>());
        ObjWidgets.Add(newSprite.transform.GetComponent<UIWidget>());
        ObjWidgets.Add(clearSprite.transform.GetComponent<UIWidget>());
        ObjWidgets.Add(StageButton.transform.GetComponent<UIWidget>());
        StageNumbers = new List<UISprite>();
        foreach(Transform child in StageNumbersParent)
        {
            StageNumbers.Add(child.GetComponent<UISprite>());
            ObjWidgets.Add(child.GetComponent<UIWidget>());
        }        
    }

    public IEnumerator Init(SM.PlayerExtraQuestS StageData, int stageNumber, float gridWidth,int center, Quest00220Scene scene)
    {
        scene00220 = scene;
		// WidgetGetInit runs before InitValue because InitValue walks StageNumbers.
		WidgetGetInit();
        StageNumber = stageNumber;
		InitValue(StageData, gridWidth, center);
        ID = StageData.quest_extra_s.ID;
        // EventDelegate.Set replaces the button's click list, so calling Init again leaves a
        // single handler.
        EventDelegate.Set(StageButton.onClick, () =>
            {
                StartCoroutine(PopupJudge(StageData));
            });
        yield break;
    }

    public void InitValue(SM.PlayerExtraQuestS StageData, float gridWidth, int centernum)
    {
		// Offset in gridWidth steps: with StageNumber 5, centernum 2 and gridWidth 139, from and
		// to x are both (5-2-1)*139 = 278.
		GetComponent<TweenPosition>().from.x = (StageNumber - centernum - 1) * gridWidth;
		GetComponent<TweenPosition>().to.x = (StageNumber - centernum - 1) * gridWidth;
		apCost.SetTextLargeNumber(StageData.quest_extra_s.lost_ap);
        newSprite.gameObject.SetActive(StageData.is_new);
        clearSprite.gameObject.SetActive(StageData.is_clear);
        foreach (UISprite SpriteNumber in StageNumbers)
        {
            
            // The last two characters of each child's name are parsed as a number, e.g. a name
            // ending "05" matches StageNumber 5; only the matching child stays visible. int.Parse
            // throws for a name whose ending isn't numeric.
            if (int.Parse(SpriteNumber.gameObject.name.Substring(SpriteNumber.gameObject.name.Length-2)) == StageNumber)
            {
                SpriteNumber.gameObject.SetActive(true);
                
            }
            else 
            {
                SpriteNumber.gameObject.SetActive(false);
                
            }
        }
        // The bonus marker is hidden when there is no reward; otherwise it is shown only until the
        // stage is cleared.
        if (StageData.quest_extra_s.has_reward == null)
        {
            StageBounas.gameObject.SetActive(false);
        }
        else
        {
            StageBounas.gameObject.SetActive(!StageData.is_clear);
        }
    }

    public void ChangeToneConditionJudge(float variationValue)
    {
        // The offset is clamped to the 0 to 1 range: with SpaceValue 139, a variation of -69.5
        // gives 0.5.
        float smoothingValue = Mathf.Abs(variationValue) / SpaceValue;

        if (smoothingValue >= 1)
        {
            ChangeToneCondition(1);
        }
        else if (smoothingValue <= 0)
        {
            ChangeToneCondition(0);
        }
        else
        {
            ChangeToneCondition(smoothingValue);
        }
    }

    void ChangeToneCondition(float changeValue)
    {
        // At changeValue 0.5 with scales 1 and 0.9, x and y become 0.95 while z stays at
        // defaultScale, and the color is halfway from white to gray; new Color(r,g,b) also sets
        // alpha to 1.
        float scaleSpaceValue = (defaultScale - changedScale) * changeValue;
        var changeColorValue = Color.Lerp(Color.white, Color.gray, changeValue);
        transform.localScale = new Vector3(defaultScale - scaleSpaceValue, defaultScale - scaleSpaceValue, defaultScale);
        foreach (UIWidget widget in ObjWidgets)
        {
            widget.color = new Color(changeColorValue.r, changeColorValue.g, changeColorValue.b);
        }
    }

    public void NotTouch(bool judge)
    {
        if (judge)
        {
            Mask.SetActive(true);
            StageButton.enabled = false;
        }
        else
        {
            Mask.SetActive(false);
            StageButton.enabled = true;
        }
    }

    /// <summary>
    /// anim records the previous state, so the tween plays only on a change from not centered to
    /// centered; Lerp at 0 is plain white.
    /// </summary>
    public void centerAnimation(bool isCenter)
    {
        if (anim != isCenter)
        {
            if (isCenter)
            {
                var changeColorValue = Color.Lerp(Color.white, Color.gray, 0);
                foreach (UIWidget widget in ObjWidgets)
                {
                    widget.color = new Color(changeColorValue.r, changeColorValue.g, changeColorValue.b);
                }
                GetComponent<TweenScale>().PlayForward();
            }
        }
        anim = isCenter;
    }
    public void needAPjudge(SM.PlayerExtraQuestS StageData)
    {
        // Compares against the stage's lost_ap, as PopupJudge does.
        var player_ap = SMManager.Get<Player>().ap;
        if (player_ap - StageData.quest_extra_s.lost_ap >= 0)
        {
            StartCoroutine(QuestTimeCompare(StageData));
        }
        else
        {
            StartCoroutine(noAP_Popup());
        }
    }
    public IEnumerator QuestTimeCompare(SM.PlayerExtraQuestS StageData)
    {
        // Errors from the server call go to WebAPI.DefaultUserErrorCallback.
        Future<WebAPI.Response.HomeNow> home = WebAPI.HomeNow(delegate(WebAPI.Response.UserError e){
	        WebAPI.DefaultUserErrorCallback(e);
        });
        yield return home.Wait();
        int nowTime = home.Result.now;
        // Before the stage's end time for the day, the scene tweens are set without animation and
        // the stage scene opens; otherwise the time alert is loaded and shown.
        if (nowTime < StageData.today_day_end_at)
        {
            scene00220.tweenSettingNoAnim();
            Quest00282Scene.changeScene(true, StageData);
        }
        else
        {
            var time_popup_f = Res.Prefabs.popup.popup_002_23__anim_popup01.Load<GameObject>();
            yield return time_popup_f.Wait();

            Singleton<PopupManager>.GetInstance().openAlert(time_popup_f.Result);
        }
    }
    /// <summary>
    /// The checks run in order: unit limit, then item limit, then AP. When AP is short and even
    /// ap_max is below the cost, the max-AP popup is shown instead of the plain no-AP one.
    /// </summary>
    public IEnumerator PopupJudge(SM.PlayerExtraQuestS StageData)
    {
        var player = SMManager.Get<Player>();
        if (player.CheckMaxUnit())
        {
            yield return StartCoroutine(PopupUtility._999_5_1(true, null));
        }
        else if (player.CheckMaxItem())
        {
            yield return StartCoroutine(PopupUtility._999_6_1(true, null));
        }
        else if (player.ap - StageData.quest_extra_s.lost_ap < 0)
        {
            if (player.ap_max - StageData.quest_extra_s.lost_ap < 0)
            {
                //MAXAPが足りない場合
                yield return StartCoroutine(maxAPshortage_Popoup());
            }
            else
            {
                yield return StartCoroutine(noAP_Popup()); 
            }
        }
        else if (player.ap - StageData.quest_extra_s.lost_ap >= 0)
        {
            // Started without yield, so PopupJudge ends without waiting for the time check.
            StartCoroutine(QuestTimeCompare(StageData));
        }
        yield break;
    }
    public IEnumerator noAP_Popup()
    {
        var ap_popup_f = Res.Prefabs.popup.popup_002_7__anim_popup01.Load<GameObject>();
        yield return ap_popup_f.Wait();

        Singleton<PopupManager>.GetInstance().open(ap_popup_f.Result);
    }
    IEnumerator maxAPshortage_Popoup()
    {
        var popupF = Res.Prefabs.popup.popup_002_2_ap1__anim_popup01.Load<GameObject>();
        yield return popupF.Wait();

        Singleton<PopupManager>.GetInstance().open(popupF.Result);
        yield break;
    }
}
