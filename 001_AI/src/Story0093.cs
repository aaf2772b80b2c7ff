/*
 * Story playback menu. Story0093MenuBase carries thirteen labels for names, choices, cut-in names,
 * log text, question, README and spoken words. It also has eight handlers for three choices,
 * close, log, skip, foreground and scroll bar, and each handler only logs until overridden.
 */
using UnityEngine;


/// <summary>
/// Concrete type that adds nothing, so every handler it inherits still only logs.
/// </summary>
public class Story0093Menu : Story0093MenuBase
{

}

public class Story0093MenuBase : NGMenuBase
{
    /// <summary>
    /// The numbered labels come in sets of two or three, and each one is assigned separately in the
    /// inspector.
    /// </summary>
    [SerializeField]
    protected UILabel TxtCharactername;
    [SerializeField]
    protected UILabel TxtCharactername2;
    [SerializeField]
    protected UILabel TxtChoices;
    [SerializeField]
    protected UILabel TxtChoices2;
    [SerializeField]
    protected UILabel TxtChoices3;
    [SerializeField]
    protected UILabel TxtCutinname;
    [SerializeField]
    protected UILabel TxtCutinname2;
    [SerializeField]
    protected UILabel TxtCutinname3;
    [SerializeField]
    protected UILabel TxtLogtext;
    [SerializeField]
    protected UILabel TxtQuestion;
    [SerializeField]
    protected UILabel TxtREADME;
    [SerializeField]
    protected UILabel TxtWords;
    [SerializeField]
    protected UILabel TxtWords2;

    public virtual void Foreground()
    {
        Debug.Log("click default event Foreground");
    }
    /// <summary>
    /// There is one handler per choice button and no shared index, so a fourth choice would need
    /// its own label and method.
    /// </summary>
    public virtual void IbtnChoices()
    {
        Debug.Log("click default event IbtnChoices");
    }
    public virtual void IbtnChoices2()
    {
        Debug.Log("click default event IbtnChoices2");
    }
    public virtual void IbtnChoices3()
    {
        Debug.Log("click default event IbtnChoices3");
    }
    public virtual void IbtnClose()
    {
        Debug.Log("click default event IbtnClose");
    }
    public virtual void IbtnLog()
    {
        Debug.Log("click default event IbtnLog");
    }
    public virtual void IbtnSkip()
    {
        Debug.Log("click default event IbtnSkip");
    }
    public virtual void VScrollBar()
    {
        Debug.Log("click default event VScrollBar");
    }
}
