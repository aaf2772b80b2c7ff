/*
 * Narrows skill effects of one logic kind to those whose job, gear kind, target family and attack
 * conditions are each zero or match the given unit.
 */
using System.LinqEx;
using static GameCore.BL;
using MasterDataTable;

public static class SkillEffectListBuffDebuffExtension
{
	public static System.Collections.Generic.IEnumerable<SkillEffect> EnabledBuffDebuff(this SkillEffectList self, BattleskillEffectLogicEnum logic, Unit unit)
	{
		// Without a target or attack type, any effect with a nonzero target_family_id or is_attack
		// is dropped.
		return from x in self.Where(logic).ToArray()
		where (x.effect.GetInt("job_id") == 0 || x.effect.GetInt("job_id") == unit.job.ID) &&
			(x.effect.GetInt("gear_kind_id") == 0 || x.effect.GetInt("gear_kind_id") == unit.unit.kind.ID) &&
				x.effect.GetInt("target_family_id") == 0 &&
				x.effect.GetInt("is_attack") == 0
		select x;
	}

	public static System.Collections.Generic.IEnumerable<SkillEffect> EnabledBuffDebuff(this SkillEffectList self, BattleskillEffectLogicEnum logic, Unit unit, Unit target, int attackType)
	{
		return from x in self.Where(logic).ToArray<SkillEffect>()
		where (x.effect.GetInt("job_id") == 0 || x.effect.GetInt("job_id") == unit.job.ID) &&
			(x.effect.GetInt("gear_kind_id") == 0 || x.effect.GetInt("gear_kind_id") == unit.unit.kind.ID) &&
			(x.effect.GetInt("target_family_id") == 0 || target.unit.HasFamily((UnitFamily)x.effect.GetInt("target_family_id"))) &&
			(x.effect.GetInt("is_attack") == 0 || x.effect.GetInt("is_attack") == attackType)
		select x;
	}
}
