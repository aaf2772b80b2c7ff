/*
 * Base popup menu holding five serialized labels and virtual yes and no handlers, each of which
 * only logs until a subclass overrides it.
 */
using UnityEngine;

public class Popup02349MenuBase : NGMenuBase
{
	[SerializeField] protected UILabel TxtFriendName;
	[SerializeField] protected UILabel TxtFriendRequest;
	[SerializeField] protected UILabel TxtGetPoint;
	[SerializeField] protected UILabel TxtPopuptitle26;
	[SerializeField] protected UILabel TxtRecommend;
    
	public virtual void IbtnPopupNo() { Debug.Log("click default event IbtnPopupNo"); }
	public virtual void IbtnPopupYes() { Debug.Log("click default event IbtnPopupYes"); }
}
