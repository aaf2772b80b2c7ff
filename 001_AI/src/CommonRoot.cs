/// <summary>
/// The screen's common parts; isLoading is true while a screen is still loading.
/// </summary>
public class CommonRoot : Singleton<CommonRoot>
{
    public bool isLoading;
}
