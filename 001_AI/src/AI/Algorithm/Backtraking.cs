/*
 * Scores every ordering of the controllable units by letting each unit, in sequence, take its own
 * best action, and yields one option per ordering with the summed score and the first acting
 * unit's action. Base keeps the ordering with the highest total, so the move it returns is the
 * opening step of the best overall sequence.
 */
using System.Collections;
using System.Collections.Generic;
using System.LinqEx;
using AI;


namespace AI.Algorithm
{
    /// <summary>
    /// 各ユニットに最適となる行動を選ぶ評価とは異なり、
    /// ターンを並び替えることができると仮定して
    /// 全体的に最大となる行動の組を選ぶ
    /// </summary>
    public class Backtraking : Base
    {
        public Backtraking() : base() { }
		
        protected override IEnumerable<Option> getOptions(BE env, IEnumerable<BE.AIUnit> controllablet_attackers)
        {
            // With n units there are n! orderings (4 units give 24), and getOption runs for an
            // ordering only when it is enumerated.
            var patterns = AlgorithmUtil.Permutation<BE.AIUnit>(controllablet_attackers.ToList());
            foreach (var pattern in patterns)
                yield return getOption(env, pattern);
        }

        private static Option getOption(BE env, IEnumerable<BE.AIUnit> units)
        {
            var snapshot = new EnvBackup(env);
            float totalScore = 0;
            AIUnitAction firstAction = null;
            foreach (var unit in units)
            {
                // Dead units add no score and never become firstAction.
                if (unit.hp <= 0)
                    continue;
                var targets = env.getTargetAIUnits(unit);
                var scorer = new AIScorer(unit, env.aiUnits.value, targets, env, null);
                var action = scorer.GetOptimizedAction();
                totalScore += action.Score;
                firstAction = firstAction ?? new AIUnitAction(unit, action);
                // The action is applied through the snapshot before the next unit is scored, and
                // the snapshot is restored before the option is returned.
                snapshot.ApplyAction(unit, action);
            }
            snapshot.Restore();
            return new Option(totalScore, firstAction);
        }
    }
}
