/*
 * Base for a screen with one title label and four virtual handlers: Foreground, IbtnBack,
 * IbtnEvent and VScrollBar. Each handler by default only logs a "click default event" line.
 */
using GameCore.Judgement;
using UnityEngine;

public class Quest00219MenuBase : NGMenuBase
{
        [SerializeField]
        protected UILabel TxtTitle;

        public virtual void Foreground()
        {
                Debug.Log("click default event Foreground");
        }

        public virtual void IbtnBack()
        {
                Debug.Log("click default event IbtnBack");
        }

        public virtual void IbtnEvent()
        {
                Debug.Log("click default event IbtnEvent");
        }

        public virtual void VScrollBar()
        {
                Debug.Log("click default event VScrollBar");
        }
}
