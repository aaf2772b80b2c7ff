using BE;

/// <summary>
/// Pairs a unit with its attack status for one battle turn.
/// </summary>
public class BattleTurnUnit
{
	public Unit unit;
	public AttackStatus status;
}
