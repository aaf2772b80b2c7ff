/// <summary>
/// The game's data between screens, a manager on the Managers object.
/// </summary>
public class NGGameDataManager : Singleton<NGGameDataManager>
{
    /// <summary>
    /// When the player has a login bonus not yet shown (SM.PlayerLoginBonus), changes to the login
    /// bonus screen with it and returns true; it is shown once, so it is pending no more. Else false.
    /// </summary>
    public bool InfoOrLoginBonusJump()
    {
        var loginBonus = SMManager.Get<SM.PlayerLoginBonus>();
        if (loginBonus == null)
        {
            return false;
        }
        SMManager.Change<SM.PlayerLoginBonus>(null);
        Singleton<NGSceneManager>.GetInstance().changeScene("startup000_14_2", false, loginBonus);
        return true;
    }
}
