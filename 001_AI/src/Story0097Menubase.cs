using UnityEngine;


/// <summary>
/// Base for a story popup with description and liberation labels and a close handler that only
/// logs.
/// </summary>
public class Story0097MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel TxtDescription;
    [SerializeField]
    protected UILabel TxtLiberation;

    public virtual void IbtnPopupClose()
    {
        Debug.Log("click default event IbtnPopupClose");
    }
}
