/*
 * Base for a popup with three description labels, a title label and three virtual handlers:
 * IbtnPopupCom, IbtnPopupDisjoint and IbtnPopupExtend. Each handler by default only logs a "click
 * default event" line for a derived menu to replace.
 */
using GameCore.Judgement;
using UnityEngine;

public class Quest99951MenuBase : NGMenuBase
{
        [SerializeField]
        protected UILabel TxtPopupdescripton01;

        [SerializeField]
        protected UILabel TxtPopupdescripton02;

        [SerializeField]
        protected UILabel TxtPopupdescripton03;

        [SerializeField]
        protected UILabel TxtTitle;

        public virtual void IbtnPopupCom()
        {
                Debug.Log("click default event IbtnPopupCom");
        }

        public virtual void IbtnPopupDisjoint()
        {
                Debug.Log("click default event IbtnPopupDisjoint");
        }

        public virtual void IbtnPopupExtend()
        {
                Debug.Log("click default event IbtnPopupExtend");
        }
}
