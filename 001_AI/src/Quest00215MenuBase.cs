/*
 * Base for a screen with AP, episode-title and title labels and six virtual handlers. Each handler
 * by default only writes a "click default event" log line, and a derived menu replaces whichever
 * it needs by overriding.
 */
using GameCore.Judgement;
using UnityEngine;
using UI.CommonDialog;

public class Quest00215MenuBase : NGMenuBase
{
        [SerializeField]
        protected UILabel TxtAp;

        [SerializeField]
        protected UILabel TxtEpisodetitle;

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

        public virtual void IbtnEpisode()
        {
                Debug.Log("click default event IbtnEpisode");
        }

        /// <summary>
        /// IbtnEpisodeBlock is a separate handler from IbtnEpisode, so the two can be overridden
        /// independently.
        /// </summary>
        public virtual void IbtnEpisodeBlock()
        {
                Debug.Log("click default event IbtnEpisodeBlock");
        }

        public virtual void IbtnFriendly()
        {
                Debug.Log("click default event IbtnFriendly");
        }

        public virtual void VScrollBar()
        {
                Debug.Log("click default event VScrollBar");
        }
}
