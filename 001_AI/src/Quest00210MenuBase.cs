/*
 * Base for a screen with title and formation labels, two arrays of button GameObjects, four size
 * constants and eight virtual handlers. Each handler by default only writes a "click default
 * event" log line.
 */
using GameCore.Judgement;
using UnityEngine;

public class Quest00210MenuBase : NGMenuBase
{
        /// <summary>
        /// The width-to-height ratio is 95/114 ≈ 0.833 for this pair and 114/136 ≈ 0.838 for the
        /// LINK_DEF pair, so both pairs keep nearly the same shape. None of the four constants is
        /// read in this class.
        /// </summary>
        protected const float LINK_WIDTH = 95.0f;
        protected const float LINK_HEIGHT = 114.0f;

        protected const float LINK_DEFWIDTH = 114.0f;
        protected const float LINK_DEFHEIGHT = 136.0f;

        [SerializeField]
        protected UILabel TxtItemFormation;

        [SerializeField]
        protected UILabel TxtTitle;

        /// <summary>
        /// Five change handlers, IbtnChange through IbtnChange5, sit beside this array, but no code
        /// here ties a handler to an index.
        /// </summary>
        [SerializeField]
        protected GameObject[] selectButton;

        [SerializeField]
        protected GameObject[] changeButton;

        public virtual void IbtnBack()
        {
                Debug.Log("click default event IbtnBack");
        }

        public virtual void IbtnChange()
        {
                Debug.Log("click default event IbtnChange");
        }

        public virtual void IbtnChange2()
        {
                Debug.Log("click default event IbtnChange2");
        }

        public virtual void IbtnChange3()
        {
                Debug.Log("click default event IbtnChange3");
        }

        public virtual void IbtnChange4()
        {
                Debug.Log("click default event IbtnChange4");
        }

        public virtual void IbtnChange5()
        {
                Debug.Log("click default event IbtnChange5");
        }

        public virtual void IbtnPopupResign()
        {
                Debug.Log("click default event IbtnPopupResign");
        }

        public virtual void IbtnPopupRevival()
        {
                Debug.Log("click default event IbtnPopupRevival");
        }
}
