// Stand-in for the GrowthPush push notification SDK: only the Environment enum that GrowthPushIOS takes.
public class GrowthPush
{
    public enum Environment
    {
        Unknown,
        Development,
        Production,
    }
}
