/*
 * Base for a screen with a title label and two virtual handlers, VScrollBar and Foreground, that
 * by default only log.
 */
using GameCore.Judgement;
using UnityEngine;

public class Quest00214MenuBase : NGMenuBase
{
        [SerializeField]
        protected UILabel TxtTitle;

        public virtual void VScrollBar()
        {
                Debug.Log("click default event VScrollBar");
        }

        public virtual void Foreground()
        {
                Debug.Log("click default event Foreground");
        }
}
