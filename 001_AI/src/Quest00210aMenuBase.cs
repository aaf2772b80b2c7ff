/*
 * Base for a screen with a title label, a Transform named scrollParent and three virtual handlers,
 * Foreground, IbtnBack and VScrollBar. Each handler by default only logs.
 */
using GameCore.Judgement;
using UnityEngine;

public class Quest00210aMenuBase : NGMenuBase
{
        [SerializeField]
        protected UILabel TxtTitle;

        [SerializeField]
        protected Transform scrollParent;

        public virtual void Foreground()
        {
                Debug.Log("click default event Foreground");
        }

        public virtual void IbtnBack()
        {
                Debug.Log("click default event IbtnBack");
        }

        public virtual void VScrollBar()
        {
                Debug.Log("click default event VScrollBar");
        }
}
