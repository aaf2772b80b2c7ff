/*
 * Base for a popup with three description labels, a title label and three virtual handlers:
 * IbtnPopupExtend, IbtnPopupIntegrate and IbtnPopupSell. Each handler by default only logs a
 * "click default event" line for a derived menu to replace.
 */
using GameCore.Judgement;
using UnityEngine;

public class Quest99961MenuBase : NGMenuBase
{
        [SerializeField]
        protected UILabel TxtPopupdescripton01;

        [SerializeField]
        protected UILabel TxtPopupdescripton02;

        [SerializeField]
        protected UILabel TxtPopupdescripton03;

        [SerializeField]
        protected UILabel TxtTitle;

        public virtual void IbtnPopupExtend()
        {
                Debug.Log("click default event IbtnPopupExtend");
        }

        public virtual void IbtnPopupIntegrate()
        {
                Debug.Log("click default event IbtnPopupIntegrate");
        }

        public virtual void IbtnPopupSell()
        {
                Debug.Log("click default event IbtnPopupSell");
        }
}
