using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The popups several screens open: a full unit storage (999_5_1) and a full item storage
/// (999_6_1).
/// </summary>
public static class PopupUtility
{
    public static IEnumerator _999_5_1(bool alert, Action onOpen)
    {
        return Open(Res.Prefabs.popup.popup_999_5_1__anim_popup01, alert, onOpen);
    }

    public static IEnumerator _999_6_1(bool alert, Action onOpen)
    {
        return Open(Res.Prefabs.popup.popup_999_6_1__anim_popup01, alert, onOpen);
    }

    /// <summary>Opens the popup, as an alert when alert is set, then calls onOpen when one is given.</summary>
    private static IEnumerator Open(ResourceObject popup, bool alert, Action onOpen)
    {
        var popupF = popup.Load<GameObject>();
        yield return popupF.Wait();
        var popups = Singleton<PopupManager>.GetInstance();
        if (alert)
        {
            popups.openAlert(popupF.Result);
        }
        else
        {
            popups.open(popupF.Result);
        }
        if (onOpen != null)
        {
            onOpen();
        }
    }
}
