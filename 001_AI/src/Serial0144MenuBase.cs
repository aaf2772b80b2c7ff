/*
 * Base for a serial code confirmation popup: two description labels, a title and README, plus
 * protected back and OK handlers that log.
 */
using UnityEngine;


public class Serial0144MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel TxtDescription01;
    [SerializeField]
    protected UILabel TxtDescription02;
    [SerializeField]
    protected UILabel TxtPopuptitle;
    [SerializeField]
    protected UILabel TxtREADME;

    protected virtual void IbtnPopupBack()
    {
        Debug.Log("click default event IbtnPopupBack");
    }
    protected virtual void IbtnPopupOk()
    {
        Debug.Log("click default event IbtnPopupOk");
    }
}
