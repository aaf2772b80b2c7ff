/*
 * Base menu for the unit-lineup screen. It holds ten description labels that the derived menu
 * fills with counts and percentages, and default button handlers that only log the event name
 * until a subclass overrides them.
 */
using UnityEngine;

public class Gacha0069MenuBase : NGMenuBase {
    #region SERIALIZE
    /// <summary>
    /// As Gacha0069Menu uses these labels, 08 and 09 hold the star-3 count and percentage, 05 and
    /// 06 hold star 4, and 02 and 03 hold star 5.
    /// </summary>
    [SerializeField]
    protected UILabel TxtDescription;
    [SerializeField]
    protected UILabel TxtDescription01;
    [SerializeField]
    protected UILabel TxtDescription02;
    [SerializeField]
    protected UILabel TxtDescription03;
    [SerializeField]
    protected UILabel TxtDescription04;
    [SerializeField]
    protected UILabel TxtDescription05;
    [SerializeField]
    protected UILabel TxtDescription06;
    [SerializeField]
    protected UILabel TxtDescription07;
    [SerializeField]
    protected UILabel TxtDescription08;
    [SerializeField]
    protected UILabel TxtDescription09;

 
    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }

    public virtual void IbtnStar3Off()
    {
        Debug.Log("click default event IbtnStar3Off");
    }

    public virtual void IbtnStar3On()
    {
        Debug.Log("click default event IbtnStar3On");
    }

    public virtual void IbtnStar4Off()
    {
        Debug.Log("click default event IbtnStar4Off");
    }

    public virtual void IbtnStar5Off()
    {
        Debug.Log("click default event IbtnStar5Off");
    }

    public virtual void IbtnStar5On()
    {
        Debug.Log("click default event IbtnStar5On");
    }

    public virtual void IbtnStar5On2()
    {
        Debug.Log("click default event IbtnStar5On2");
    }

    #endregion
}
