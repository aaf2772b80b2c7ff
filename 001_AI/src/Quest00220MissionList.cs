/*
 * One mission row. SetValue sets the name text, shows the achieved or not-achieved sprite, builds
 * the reward icon under LinkParent through UniqueIconsSetStory, and grays the row when cleared.
 * IsClear comes from battleFlag, not from clearFlag. InitEffects resets a row whose IsClear is
 * set, and ResultNowGet plays the "get" display and the Animation assigned by
 * Quest00220MissionDescription.
 */
using UnityEngine;
using System.Collections;

public class Quest00220MissionList : MonoBehaviour {
    [SerializeField]
    UILabel TxtGetName;
    [SerializeField]
    UISprite SlcGet;
    [SerializeField]
    UISprite SlcAttainment;
    [SerializeField]
    UISprite SlcNonAttainment;
    [SerializeField]
    UILabel TxtDescription;
    [SerializeField]
    UISprite SlcDescriptionBase;
    [SerializeField]
    GameObject LinkPrefab;
    [SerializeField]
    Transform LinkParent;
    [SerializeField]
    UniqueIconsSetStory UniqueIcon;
    [SerializeField]
    UI2DSprite SlcLinkEffect;

    public bool IsClear { get; private set; }
    [HideInInspector]
    public string MissionName;
    public GameObject Animation { get; set; }

    public IEnumerator SetValue(
        string missionName, 
        bool clearFlag, 
        MasterDataTable.CommonRewardType rewardType, 
        int rewardId, int quantity,
        bool battleFlag = false)
    {
        MissionName = missionName;
        // IsClear follows battleFlag, which defaults to false, independent of clearFlag.
        this.IsClear = battleFlag;
        TxtDescription.SetTextLargeNumber(missionName);
        
        SlcAttainment.gameObject.SetActive(clearFlag);
        SlcNonAttainment.gameObject.SetActive(!clearFlag);
        SlcGet.gameObject.SetActive(false);
        SlcLinkEffect.gameObject.SetActive(false);

        yield return StartCoroutine(
        UniqueIcon.SetIconUnique(
            upperText : string.Empty,
            type : rewardType,
            id : rewardId,
            quantity : quantity,
            parent:LinkParent));
        // The icon's link object and name come from UniqueIcon once SetIconUnique has finished.
        LinkPrefab = UniqueIcon.LinkPrefab;
        TxtGetName.text = UniqueIcon.name;

        // activeSelf matches the clearFlag set above; Lerp at 1 is full gray, applied to the text,
        // its base and the reward icon if present.
        if (SlcAttainment.gameObject.activeSelf)
        {
            var changeColorValue = Color.Lerp(Color.white, Color.gray, 1);
            TxtDescription.GetComponent<UIWidget>().color = new Color(changeColorValue.r, changeColorValue.g, changeColorValue.b);
            SlcDescriptionBase.GetComponent<UIWidget>().color = new Color(changeColorValue.r, changeColorValue.g, changeColorValue.b);
            if (LinkPrefab != null)
            {
                LinkPrefab.GetComponent<UIWidget>().color = new Color(changeColorValue.r, changeColorValue.g, changeColorValue.b);
            }
        }

        
    }

    public void InitEffects()
    {
        // Acts only when IsClear is set and relies on LinkPrefab from SetValue; it restores the
        // icon to white and hides the achieved sprite.
        if (!IsClear) { return; }
        LinkPrefab.GetComponent<UIWidget>().color = Color.white;
        SlcAttainment.gameObject.SetActive(false);
    }

    public void ResultNowGet()
    {
        SlcGet.gameObject.SetActive(true);
       

        SlcAttainment.gameObject.SetActive(true);
        // Each tween is reset to its start before playing, so the effect replays on every call.
        SlcAttainment.GetComponents<UITweener>().ForEach(x =>
        {
            x.ResetToBeginning();
            x.PlayForward();
        });

        SlcLinkEffect.gameObject.SetActive(true);
        SlcLinkEffect.GetComponents<UITweener>().ForEach(x =>
            {
                x.ResetToBeginning();
                x.PlayForward();
            });

        
        // Animation stays null unless LoadAnimation had a child to give this row.
        if(Animation != null)
        {
            Animation.SetActive(true);
        }
    }
}
