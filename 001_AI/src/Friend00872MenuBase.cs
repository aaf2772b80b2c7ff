/*
 * Confirmation base with an OK handler that logs, and a setter for its private description label.
 */
using UnityEngine;


public class Friend00872MenuBase : NGMenuBase
{
    [SerializeField]
    private UILabel TxtDescription1Left;

    public virtual void IbtnOk()
    {
        Debug.Log("click default event IbtnOk");
    }

    /// <summary>
    /// Derived classes can only reach the private label through this method; the text goes through
    /// SetTextLargeNumber rather than plain assignment.
    /// </summary>
    public void SetTxtDescription1Left(string str)
    {
        TxtDescription1Left.SetTextLargeNumber(str);
    }
}
