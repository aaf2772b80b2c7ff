/// <summary>
/// Base of the guide's book lists (units, enemies, gear); the list screens' menus derive from it.
/// </summary>
public class GuideZukanListManager : NGMenuBase
{
}
