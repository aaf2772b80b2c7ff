/*
 * Menu base holding a title label; its virtual Next handler only logs a debug message.
 */
using UnityEngine;

public class Startup0001000MenuBase : NGMenuBase 
{
	[SerializeField]
	protected UILabel TxtTitle;
	
	public virtual void IbtnNext() 
	{
		Debug.Log("click default event IbtnNext");
	}
}
