/// <summary>The battle's debug text; isShow tells whether it is on the screen.</summary>
public class DebugText : Singleton<DebugText>
{
    public bool isShow;
}
