/*
 * Shows and edits a name, running the input through Converter.HalfToEm when set and on each
 * change; copy puts the label text on the clipboard.
 */
using UnityEngine;
using System.Collections;

public class PlayerNameInput : MonoBehaviour
{
    [SerializeField] public UILabel TxtId;
    [SerializeField] public UIInput InpUI;

    public void updateTxtId(string name)
    {
        TxtId.SetTextLargeNumber(name);
        InpUI.value = Converter.HalfToEm(name);
        InpUI.UpdateLabel();
    }

    public void onClickCopy()
    {
        Clipboard.setText(TxtId.text);
    }

    IEnumerator doAPI()
    {
        yield break;
    }
    /// <summary>
    /// The search coroutine ends at once, so search only dismisses the popup and logs.
    /// </summary>
    public void onClickSearch()
    {
        Singleton<PopupManager>.GetInstance().onDismiss();
        Debug.Log(Converter.HalfToEm(InpUI.value));
        StartCoroutine(doAPI());
    }

    public void onChangeInput()
    {
        InpUI.value = Converter.HalfToEm(InpUI.value);
        InpUI.UpdateLabel();
    }
}
