using UnityEngine;

/// <summary>
/// ログインボーナス.
/// </summary>
public class Startup000142MenuBase : NGMenuBase
{
    /// <summary>
    /// The txt navi.
    /// </summary>
    [SerializeField]
    protected UILabel TxtNavi;

	/// <summary>
	/// Middle this instance.
	/// </summary>
	public virtual void Middle()
	{
		// Default handler that only logs; subclasses override it.
		Debug.Log("click default event Middle");
	}
}
