/*
 * Base for a screen with AP, stage-name, story-title, title and victory labels and five virtual
 * handlers: back, decide and three numbered stage handlers. Each handler by default only writes a
 * "click default event" log line.
 */
using GameCore.Judgement;
using UnityEngine;
using UI.CommonDialog;

public class Quest0022bMenuBase : NGMenuBase
{
        [SerializeField]
        protected UILabel TxtAp;

        [SerializeField]
        protected UILabel TxtStageName;

        [SerializeField]
        protected UILabel TxtStorytitle;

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

        /// <summary>
        /// Each of IbtnStage, IbtnStage2 and IbtnStage3 is its own handler, so a derived menu can
        /// override them one at a time.
        /// </summary>
        public virtual void IbtnStage()
        {
                Debug.Log("click default event IbtnStage");
        }

        public virtual void IbtnStage2()
        {
                Debug.Log("click default event IbtnStage2");
        }

        public virtual void IbtnStage3()
        {
                Debug.Log("click default event IbtnStage3");
        }
}
