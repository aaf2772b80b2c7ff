/*
 * Base menu for the story episode screen. It holds three labels, plus back, decide and
 * episode-back handlers that only log the event name until a subclass overrides them.
 */
using UnityEngine;

public class Story0096AMenuBase : NGMenuBase {
    #region SERIALIZE
    [SerializeField]
    protected UILabel TxtEpisode;
    [SerializeField]
    protected UILabel TxtTitle;
    [SerializeField]
    protected UILabel TxtVictory;

    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }

    public virtual void IbtnDecide()
    {
        Debug.Log("click default event IbtnDecide");
    }

    public virtual void IbtnEpisodeback()
    {
        Debug.Log("click default event IbtnEpisodeback");
    }

    #endregion
}
