/*
 * Base for a screen with AP, episode, title and victory labels and three virtual handlers: back,
 * decide and episode-back. Each handler by default only logs.
 */
using GameCore.Judgement;
using UnityEngine;

public class Quest00215AMenuBase : NGMenuBase
{
        [SerializeField]
        protected UILabel TxtAp;

        [SerializeField]
        protected UILabel TxtEpisode;

        [SerializeField]
        protected UILabel TxtTitle;

        [SerializeField]
        protected UILabel TxtVictory;

        public virtual void IbtnBack()
        {
                Debug.Log("click default event IbtnBack");
        }

        public virtual void IbtnDecide()
        {
                Debug.Log("click default event IbtnDecide");
        }

        public virtual void IbtnEpisodeback()
        {
                Debug.Log("click default event IbtnEpisodeback");
        }
}
