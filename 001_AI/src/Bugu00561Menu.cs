/// <summary>
/// Menu of the gear detail screen; the guide's gear detail menus derive from it.
/// </summary>
public class Bugu00561Menu : NGMenuBase
{
}
