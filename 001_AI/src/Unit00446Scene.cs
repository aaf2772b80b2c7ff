using MasterDataTable;

/// <summary>
/// The gear's picture enlarged (unit004_4_6).
/// </summary>
public class Unit00446Scene : NGSceneBase
{
    public static void changeScene(bool isStack, GearGear gear)
    {
        Singleton<NGSceneManager>.GetInstance().changeScene("unit004_4_6", isStack, gear);
    }
}
