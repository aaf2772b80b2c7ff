using MasterDataTable;

/// <summary>
/// The unit's picture enlarged (unit004_3).
/// </summary>
public class Unit0043Scene : NGSceneBase
{
    public static void changeScene(bool isStack, UnitUnit unit)
    {
        Singleton<NGSceneManager>.GetInstance().changeScene("unit004_3", isStack, unit);
    }
}
