/*
 * Base for a menu with a title label, a back handler and seven handlers whose names pair an action
 * with an AnimList number. Every handler by default only logs its own name. The Transmigration and
 * Sell handlers both carry AnimList4, so the number alone does not pick out one handler.
 */
using GameCore.Judgement;
using UnityEngine;

public class Unit0041MenuBase : NGMenuBase
{
        [SerializeField]
        protected UILabel TxtTitle;

        public virtual void IbtnBack()
        {
                Debug.Log("click default event IbtnBack");
        }

        public virtual void IbtnCpmposite_AnimList2()
        {
                Debug.Log("click default event IbtnCpmposite_AnimList2");
        }

        public virtual void IbtnEvolution_AnimList3()
        {
                Debug.Log("click default event IbtnEvolution_AnimList3");
        }

        public virtual void IbtnTransmigration_AnimLIst4()
        {
                Debug.Log("click default event IbtnTransmigration_AnimLIst4");
        }

        public virtual void IbtnFormation_AnimList1()
        {
                Debug.Log("click default event IbtnFormation_AnimList1");
        }

        public virtual void IbtnOverview_AnimList5()
        {
                Debug.Log("click default event IbtnOverview_AnimList5");
        }

        public virtual void IbtnSell_AnimList4()
        {
                Debug.Log("click default event IbtnSell_AnimList4");
        }

        public virtual void IbtnEquip_AnimList6()
        {
            Debug.Log("click default event IbtnEquip_AnimList6");
        }
}
