/// <summary>
/// Menu of the help popup help015_3: the default OK handler of its base.
/// </summary>
public class Help0153Menu : Help0153MenuBase
{
}
