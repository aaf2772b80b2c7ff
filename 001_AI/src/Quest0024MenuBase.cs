/*
 * Base for a screen with a title label, a back handler and five numbered story handlers,
 * IbtnStory01 to IbtnStory05. Each handler by default only logs its own "click default event" line
 * until a derived menu overrides it.
 */
using GameCore.Judgement;
using UnityEngine;

public class Quest0024MenuBase : NGMenuBase
{
        [SerializeField]
        protected UILabel TxtTitle;

        public virtual void IbtnBack()
        {
                Debug.Log("click default event IbtnBack");
        }

        public virtual void IbtnStory01()
        {
                Debug.Log("click default event IbtnStory01");
        }

        public virtual void IbtnStory02()
        {
                Debug.Log("click default event IbtnStory02");
        }

        public virtual void IbtnStory03()
        {
                Debug.Log("click default event IbtnStory03");
        }

        public virtual void IbtnStory04()
        {
                Debug.Log("click default event IbtnStory04");
        }

        public virtual void IbtnStory05()
        {
                Debug.Log("click default event IbtnStory05");
        }
}
