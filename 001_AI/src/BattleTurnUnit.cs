/*
 * Pairs a unit with an attack status for one battle turn.
 */
using GameCore;
using static GameCore.BL;

public class BattleTurnUnit
{
	public Unit unit;
	public AttackStatus status;
}
