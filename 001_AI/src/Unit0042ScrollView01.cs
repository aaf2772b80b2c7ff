/*
 * Fills one panel of a unit detail view from an SM.PlayerUnit. Init acts only after base.Init
 * accepts the unit. It then sizes the level gauge by experience, writes level, HP and stats to
 * labels, and lights limit-break icons through setBicon. setModel loads the 3D model prefab on
 * first use and then sets it up for the given unit. Both of its loops pass their inner coroutine's
 * yields straight through.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GameCore;
using GameCore.Judgement;
using UnityEngine;
using GameCore.View;
using static CalcUnitParameter;

public class Unit0042ScrollView01 : Unit0042ScrollViewBase
{
    [SerializeField]
    protected UISprite lvGauge;
    /// <summary>The level gauge's full width, taken at the first Init.</summary>
    private int lvGaugeWidth;
    [SerializeField]
    protected UISprite hpGauge;

    #region 2 ICON Sprite
    /// <summary>
    /// These arrays are paired slots: slot i shows its None or its Blue object, never both. Blue
    /// must be at least as long as None.
    /// </summary>
    [SerializeField]
    protected GameObject[] slc_LBicon_None;
    [SerializeField]
    protected GameObject[] slc_LBicon_Blue;
    #endregion

    #region パラメーター項目
    [SerializeField]
    protected UILabel txt_Attack;

    [SerializeField]
    protected UILabel txt_Cost;

    [SerializeField]
    protected UILabel txt_Critical;

    [SerializeField]
    protected UILabel txt_Defense;

    [SerializeField]
    protected UILabel txt_Dexterity;

    [SerializeField]
    protected UILabel txt_Evasion;

    [SerializeField]
    protected UILabel txt_Fighting;

    [SerializeField]
    protected UILabel txt_Matk;

    [SerializeField]
    protected UILabel txt_Mdef;

    [SerializeField]
    protected UILabel txt_Movement;

    [SerializeField]
    protected UILabel txt_Lv;
    [SerializeField]
    protected UILabel txt_Lvmax;

    [SerializeField]
    protected UILabel txt_Hp;
    [SerializeField]
    protected UILabel txt_Hpmax;

    [SerializeField]
    protected GameObject slc_maxStarHp;

    [SerializeField]
    protected UILabel TxtJobname;

    [SerializeField]
    protected UILabel TxtPrincesstype;

    [SerializeField]
    private GameObject dir_3DModel;

    [SerializeField]
    private UI3DModel ui_3DModel;
    #endregion

    #region Method
    public override bool Init(SM.PlayerUnit playerUnit)
    {

        // If base.Init returns false, nothing on this panel changes and false is returned.
        if (base.Init(playerUnit))
        {
            // Returns 0 for any value at or below zero, so no division happens then. Because exp
            // is clamped to expMax, a positive val implies a positive max.
            Func<int, int, float> fillRatio = (val, max) => (val > 0 ? (float)val / max : 0f);

            // Example: exp 300 and exp_next 100 give expMax 399, so a 200-wide gauge becomes
            // (int)(200 × 300/399) = 150. With exp_next 0 and a positive exp, exp clamps to expMax
            // and the gauge fills.
            int expMax = playerUnit.exp_next + playerUnit.exp - 1;  //次のレベルまでの経験値
            int exp = playerUnit.exp; //現時点の経験値

            if (exp > expMax) exp = expMax;

            // This scales the full width, so calling Init twice on the same panel fills the gauge
            // the same way.
            if (lvGaugeWidth == 0) lvGaugeWidth = lvGauge.width;
            lvGauge.width = (int)(lvGaugeWidth * fillRatio(exp, expMax));

            // Stats come from NonBattleParameter built from the unit, while cost and the HP
            // maximum are read directly from playerUnit.unit.
            NonBattleParameter param = NonBattleParameter.FromPlayerUnit(playerUnit);

            setText(txt_Lv, playerUnit.level);
            // The max level gets a leading slash and goes through Converter.HalfToEm instead of
            // setText.
            this.txt_Lvmax.text = "/" + Converter.HalfToEm(playerUnit.max_level.ToString());

            setText(this.txt_Hp, param.Hp);
            // The max label shows the unit's max HP, the most its HP can grow to.
            this.txt_Hpmax.text = "/" + Converter.HalfToEm(playerUnit.unit.hp_max.ToString());

            Debug.Log("playerUnit.hp.is_max = " + playerUnit.hp.is_max);

            slc_maxStarHp.SetActive(playerUnit.hp.is_max);

            setText(txt_Cost, playerUnit.unit.cost);
            setText(txt_Movement, param.Move);
            setText(txt_Attack, param.PhysicalAttack);
            setText(txt_Defense, param.PhysicalDefense);
            setText(txt_Matk, param.MagicAttack);
            setText(txt_Mdef, param.MagicDefense);
            setText(txt_Dexterity, param.Hit);
            setText(txt_Critical, param.Critical);
            setText(txt_Evasion, param.Evasion);
            setText(txt_Fighting, param.Combat);

            this.TxtJobname.SetTextLargeNumber(playerUnit.unit.job.name);
            this.TxtPrincesstype.SetTextLargeNumber(playerUnit.unit_type.name);

            // breakthrough_limit must not exceed the icon arrays' length, since setBicon indexes
            // slots up to it.
            setBicon(playerUnit.breakthrough_count, playerUnit.unit.breakthrough_limit);
            return true;
        }
        return false;
    }

    public override System.Collections.IEnumerator setModel(SM.PlayerUnit playerUnit)
    {
        // The model is created only on the first call; later calls reuse ui_3DModel and set it up
        // again for the new unit.
        if (this.ui_3DModel == null)
        {

            var fModel = Res.Prefabs.gacha006_8.slc_3DModel.Load<GameObject>();

            IEnumerator loading = fModel.Wait();
            while (loading.MoveNext())
            {
                yield return loading.Current;
            }

            this.ui_3DModel = fModel.Result.Clone(this.dir_3DModel.transform).GetComponent<UI3DModel>();
        }
        ui_3DModel.SetScale = 220f;
        IEnumerator setup = ui_3DModel.Unit(playerUnit);
        while (setup.MoveNext())
        {
            yield return setup.Current;
        }
    }

    /// <summary>
    /// The first pass hides every slot and shows None below max. The second pass shows Blue below
    /// count and None from count up to max. Example: count 2 and max 4 give Blue, Blue, None, None,
    /// with slots from 4 on hidden.
    /// </summary>
    private void setBicon(int count, int max)
    {
        for (int i = 0; i < slc_LBicon_None.Length; i++)
        {
            slc_LBicon_None[i].SetActive(false);
            slc_LBicon_Blue[i].SetActive(false);
            if (i < max)
            {
                slc_LBicon_None[i].SetActive(true);
            }
        }
        for (int j = 0; j < max; j++)
        {
            slc_LBicon_None[j].SetActive(j < count ? false : true);
            slc_LBicon_Blue[j].SetActive(j < count ? true : false);
        }
    }
    #endregion
}
