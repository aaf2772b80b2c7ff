/*
 * Popup menu built on BackButtonMonoBehaiviour. It sets its description text on request and
 * overrides IbtnNo to dismiss the current popup through the PopupManager singleton.
 */
using UnityEngine;


public class Story0097Menu : BackButtonMonoBehaiviour
{
    [SerializeField]
    private UI2DSprite LinkCharacterLeft;
    [SerializeField]
    private UI2DSprite LinkCharacterRight;
    [SerializeField]
    protected UILabel TxtDescription;
    [SerializeField]
    protected UILabel TxtLiberation;

    /// <summary>
    /// Assigns the text directly, so TxtDescription must be set in the inspector before this is
    /// called.
    /// </summary>
    public void changeTxtDescription(string str)
    {
        TxtDescription.text = str;
    }

    public override void IbtnNo()
    {
        Singleton<PopupManager>.GetInstance().onDismiss();
    }
}
