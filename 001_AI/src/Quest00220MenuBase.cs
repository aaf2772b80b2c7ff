/*
 * Base with one title label and a virtual IbtnBack that by default only logs.
 */
using GameCore.Judgement;
using UnityEngine;

public class Quest00220MenuBase : NGMenuBase
{
        [SerializeField]
        protected UILabel TxtTitle;

        public virtual void IbtnBack()
        {
                Debug.Log("click default event IbtnBack");
        }
}
