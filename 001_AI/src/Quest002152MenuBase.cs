/*
 * Base for a popup with description and TxtLiberation labels and one close handler that only logs.
 */
using GameCore.Judgement;
using UnityEngine;

public class Quest002152MenuBase : NGMenuBase
{
        [SerializeField]
        protected UILabel TxtDescription;

        [SerializeField]
        protected UILabel TxtLiberation;

        public virtual void IbtnPopupClose()
        {
                Debug.Log("click default event IbtnPopupClose");
        }
}
