using GameCore;
using System.Collections;
using UnityEngine;

/// <summary>
/// Base for the battle result menus. Init, Run and OnFinish end at once unless a subclass overrides
/// them.
/// </summary>
public class BattleUI05MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel TxtREADME30;

    [SerializeField]
    protected UILabel TxtSubTitle24;

    [SerializeField]
    protected UILabel TxtTitle30;

    #region virtual method

    public virtual IEnumerator Init(BattleInfo info, SM.BattleFinish result)
    {
        yield break;
    }

    public virtual IEnumerator Run()
    {
        yield break;
    }

    public virtual IEnumerator OnFinish()
    {
        yield break;
    }

    /// <summary>
    /// The popup's parent must have a child named "Popup Mask" that carries a TweenAlpha; otherwise
    /// Find or GetComponent returns null and the next line throws. The mask fades to 0.75 alpha.
    /// </summary>
    public GameObject OpenPopup(GameObject original)
    {
        GameObject popup = Singleton<PopupManager>.GetInstance().open(original);
        TweenAlpha alpha = popup.transform.parent.Find("Popup Mask").gameObject.GetComponent<TweenAlpha>();
        alpha.to = 0.75f;
        return popup;
    }

    

    

    //  画面全体にタッチオブジェクトを作る
    public virtual GameObject CreateTouchObject(
        EventDelegate.Callback callback,
        Transform parent = null)
    {
        // Width and height are taken crosswise from the resolution, widget width from height and
        // widget height from width. The collider uses the same crossed sizes, so the hit area
        // matches the widget.
        var res = Screen.currentResolution;

        GameObject touchObject = new GameObject("touch object");
        // Defaults to this menu's transform when no parent is given.
        touchObject.transform.parent = parent ?? this.transform;

        UIWidget widget = touchObject.AddComponent<UIWidget>();
        // Depth 1000 keeps it above widgets of lower depth so it catches the tap.
        widget.depth = 1000;
        widget.width = res.height;
        widget.height = res.width;

        BoxCollider collider = touchObject.AddComponent<BoxCollider>();
        collider.isTrigger = true;
        collider.size = new Vector3()
        {
            x = res.height,
            y = res.width,
            z = 1f,
        };

        UIButton ui_button = touchObject.AddComponent<UIButton>();
        // A null tween target stops the button from tinting anything on press.
        ui_button.tweenTarget = null;
        EventDelegate.Add(ui_button.onClick, callback);

        return touchObject;
    }

    #endregion
}
