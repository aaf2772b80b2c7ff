/*
 * Base with no fields and four virtual handlers: IbtnBack, IbtnIntimacy, IbtnWpEquip and IbtnZoom.
 * Each handler only logs by default.
 */
using GameCore.Judgement;
using UnityEngine;

public class Unit0042MenuBase : NGMenuBase
{
        public virtual void IbtnBack()
        {
                Debug.Log("click default event IbtnBack");
        }

        public virtual void IbtnIntimacy()
        {
                Debug.Log("click default event IbtnIntimacy");
        }

        public virtual void IbtnWpEquip()
        {
                Debug.Log("click default event IbtnWpEquip");
        }

        public virtual void IbtnZoom()
        {
                Debug.Log("click default event IbtnZoom");
        }
}
