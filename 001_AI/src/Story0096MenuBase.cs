/*
 * Base for an episode list with a title label. The foreground, back, episode, episode block and
 * scroll bar handlers each only log until a subclass overrides them.
 */
using UnityEngine;


public class Story0096MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel TxtTitle;

    public virtual void Foreground()
    {
        Debug.Log("click default event Foreground");
    }
    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
    public virtual void IbtnEpisode()
    {
        Debug.Log("click default event IbtnEpisode");
    }
    public virtual void IbtnEpisodeBlock()
    {
        Debug.Log("click default event IbtnEpisodeBlock");
    }
    public virtual void VScrollBar()
    {
        Debug.Log("click default event VScrollBar");
    }
}
