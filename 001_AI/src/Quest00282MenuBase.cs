/*
 * Base with no fields and four virtual handlers: Foreground, IbtnBack, IbtnDecide and VScrollBar.
 * Each handler by default only logs.
 */
using GameCore.Judgement;
using UnityEngine;

public class Quest00282MenuBase : NGMenuBase
{
        public virtual void Foreground()
        {
                Debug.Log("click default event Foreground");
        }

        public virtual void IbtnBack()
        {
                Debug.Log("click default event IbtnBack");
        }

        public virtual void IbtnDecide()
        {
                Debug.Log("click default event IbtnDecide");
        }

        public virtual void VScrollBar()
        {
                Debug.Log("click default event VScrollBar");
        }
}
