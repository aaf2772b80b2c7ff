/*
 * Base for a yes/no popup with description and title labels. IbtnPopupYes and IbtnPopupNo only log
 * until a derived menu overrides them.
 */
using GameCore.Judgement;
using UnityEngine;

public class Unit0041010MenuBase : NGMenuBase
{
        [SerializeField]
        protected UILabel TxtDescription;

        [SerializeField]
        protected UILabel TxtPopuptitle;

        public virtual void IbtnPopupNo()
        {
                Debug.Log("click default event IbtnPopupNo");
        }

        public virtual void IbtnPopupYes()
        {
                Debug.Log("click default event IbtnPopupYes");
        }
}
