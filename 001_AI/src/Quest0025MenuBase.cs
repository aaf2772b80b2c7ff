/*
 * Base with a title label and one IbtnStoryL handler that only logs.
 */
using GameCore.Judgement;
using UnityEngine;

public class Quest0025MenuBase : NGMenuBase
{
        [SerializeField]
        protected UILabel TxtTitle;

        public virtual void IbtnStoryL()
        {
                Debug.Log("click default event IbtnStoryL");
        }
}
