/*
 * Base for a menu with paired title, date and time labels and twelve virtual handlers. Every
 * handler only logs by default except IbtnBack, which also decides whether to change scene. The
 * public handlers can be called from any class; the protected ones only from this class and its
 * subclasses.
 */
using GameCore.Judgement;
using GameCore;
using UnityEngine;

public class Mypage00181MenuBase : NGMenuBase
{
    [SerializeField] protected UILabel TxtDate;
    [SerializeField] protected UILabel TxtDate2;
    [SerializeField] protected UILabel TxtNewstitle;
    [SerializeField] protected UILabel TxtNewstitle2;
    [SerializeField] protected UILabel TxtTime;
    [SerializeField] protected UILabel TxtTime2;
    [SerializeField] protected UILabel TxtTitle;


    /// <summary>
    /// Logs, then calls NGGameDataManager's InfoOrLoginBonusJump. Only when that returns false does
    /// it switch to the "mypage" scene, passing false and an empty argument array. When it returns
    /// true, no scene change is made here.
    /// </summary>
    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnClose");
        if (!Singleton<NGGameDataManager>.GetInstance().InfoOrLoginBonusJump())
        {
            Singleton<NGSceneManager>.GetInstance().changeScene("mypage", false, new object[0]);
        }
    }

    public virtual void IbtnEvent()
    {
        Debug.Log("click default event IbtnEvent");
    }

    public virtual void IbtnFunctionadd()
    {
        Debug.Log("click default event IbtnFunctionadd");
    }

    public virtual void IbtnNews()
    {
        Debug.Log("click default event IbtnNews");
    }

    public virtual void IbtnNewslist()
    {
        Debug.Log("click default event IbtnNewslist");
    }

    protected virtual void Foreground()
    {
        Debug.Log("click default event Foreground");
    }

    protected virtual void Foreground2()
    {
        Debug.Log("click default event Foreground2");
    }

    protected virtual void Foreground3()
    {
        Debug.Log("click default event Foreground3");
    }

    protected virtual void IbtnList()
    {
        Debug.Log("click default event IbtnList");
    }

    protected virtual void IbtnNewslist2()
    {
        Debug.Log("click default event IbtnNewslist2");
    }

    protected virtual void VScrollBar()
    {
        Debug.Log("click default event VScrollBar");
    }

    protected virtual void VScrollBar2()
    {
        Debug.Log("click default event VScrollBar2");
    }

    protected virtual void VScrollBar3()
    {
        Debug.Log("click default event VScrollBar3");
    }
}
