/*
 * Base for a guide detail view. It holds a private horizontal scroll part and five virtual
 * handlers (zoom, back and three evolution buttons), each of which only logs by default.
 */
using UnityEngine;


public class Guide01122MenuBase : NGMenuBase
{
	/// <summary>
	/// Private yet serialized: the inspector sets it, but derived classes cannot reach it through
	/// this base.
	/// </summary>
	[SerializeField]
	private NGHorizontalScrollParts informationScrollView;
	public virtual void IbtnZoom()
    {
        Debug.Log("click default event IbtnZoom");
    }
    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
    public virtual void IbtnEvolution()
    {
        Debug.Log("click default event IbtnEvolution");
    }
    public virtual void IbtnEvolution2()
    {
        Debug.Log("click default event IbtnEvolution2");
    }
    public virtual void IbtnEvolution3()
    {
        Debug.Log("click default event IbtnEvolution3");
    }
}
