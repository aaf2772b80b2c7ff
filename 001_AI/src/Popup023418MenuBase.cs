/*
 * Serves as the base class for a popup menu that builds reward text. GetRewardName picks a format
 * string by numeric reward type and looks up unit, supply or gear names in master data. The two
 * CommonRewardType helpers return a unit suffix or icon text only for battle medals. SetCallback
 * stores an action for subclasses to run, and IbtnOK is the button handler subclasses can
 * override.
 */
using System.Collections;
using UnityEngine;

public class Popup023418MenuBase : NGMenuBase
{
    /// <summary>
    /// Set through SetCallback, where a later call replaces the earlier action; it stays null until
    /// set.
    /// </summary>
    protected System.Action onCallback;
    /// <summary>
    /// Chooses a format string by reward_type_id and fills its Name and Count keys. Types 1, 2 and
    /// 3 take the name from the unit, supply or gear table indexed by reward_id. Types 4, 6, 10,
    /// 14, 15 and 17 pass only the count. Any other id, such as 5, returns an empty string. For
    /// example, type 4 with quantity 500 formats MYPAGE_0017_ZENY with Count 500.
    /// </summary>
    protected string GetRewardName(int reward_type_id, int reward_id, int reward_quantity)
    {
        string result = string.Empty;
        switch (reward_type_id)
        {
            case 1:
                result = GameCore.Consts.Format(
                    GameCore.Consts.GetInstance().MYPAGE_0017_UNIT,
                    new Hashtable {
                        { "Name", MasterData.UnitUnit[reward_id].name },
                        { "Count", reward_quantity }
                    }
                );
                break;
            case 2:
                result = GameCore.Consts.Format(
                    GameCore.Consts.GetInstance().MYPAGE_0017_SUPPLY,
                    new Hashtable {
                        { "Name", MasterData.SupplySupply[reward_id].name },
                        { "Count", reward_quantity }
                    }
                );
                break;
            case 3:
                result = GameCore.Consts.Format(
                    GameCore.Consts.GetInstance().MYPAGE_0017_GEAR,
                    new Hashtable {
                        { "Name", MasterData.GearGear[reward_id].name },
                        { "Count", reward_quantity }
                    }
                );
                break;
            case 4:
                // The count-only types build a table with no Name key, so their format strings get
                // just the quantity.
                result = GameCore.Consts.Format(
                    GameCore.Consts.GetInstance().MYPAGE_0017_ZENY,
                    new Hashtable {
                        { "Count", reward_quantity }
                    }
                );
                break;
            case 6:
                result = GameCore.Consts.Format(
                    GameCore.Consts.GetInstance().MYPAGE_0017_EXP,
                    new Hashtable {
                        { "Count", reward_quantity }
                    }
                );
                break;
            case 10:
                result = GameCore.Consts.Format(
                    GameCore.Consts.GetInstance().MYPAGE_0017_STONE,
                    new Hashtable {
                        { "Count", reward_quantity }
                    }
                );
                break;
            case 14:
                result = GameCore.Consts.Format(
                    GameCore.Consts.GetInstance().MYPAGE_0017_MEDAL,
                    new Hashtable {
                        { "Count", reward_quantity }
                    }
                );
                break;
            case 15:
                result = GameCore.Consts.Format(
                    GameCore.Consts.GetInstance().MYPAGE_0017_POINT,
                    new Hashtable {
                        { "Count", reward_quantity }
                    }
                );
                break;
            case 17:
                result = GameCore.Consts.Format(
                    GameCore.Consts.GetInstance().MYPAGE_0017_BATTLE_MEDAL,
                    new Hashtable {
                        { "Count", reward_quantity }
                    }
                );
                break;
        }
        return result;
    }
    /// <summary>
    /// Returns "枚" only for battle_medal; each listed case with an empty block, and any value not
    /// listed, leaves the empty string.
    /// </summary>
    protected string GetRewardTypeUnitText( MasterDataTable.CommonRewardType type )
    {
        string result = string.Empty;
        switch( type )
        {
            case MasterDataTable.CommonRewardType.money:           { break; }
            case MasterDataTable.CommonRewardType.peculiar:        { break; }
            case MasterDataTable.CommonRewardType.player_exp:      { break; }
            case MasterDataTable.CommonRewardType.unit_exp:        { break; }
            case MasterDataTable.CommonRewardType.gear_experience_point:        { break; }
            case MasterDataTable.CommonRewardType.gear_training_point:        { break; }
            case MasterDataTable.CommonRewardType.coin:            { break; }
            case MasterDataTable.CommonRewardType.recover:         { break; }
            case MasterDataTable.CommonRewardType.max_unit:        { break; }
            case MasterDataTable.CommonRewardType.max_item:        { break; }
            case MasterDataTable.CommonRewardType.medal:           { break; }
            case MasterDataTable.CommonRewardType.friend_point:    { break; }
            case MasterDataTable.CommonRewardType.deck:            { break; }
            case MasterDataTable.CommonRewardType.battle_medal:
                result = "枚";
                break;
        }
        return result;
    }

    /// <summary>
    /// Built the same way as GetRewardTypeUnitText, but battle_medal yields the
    /// UNIQUE_ICON_BATTLE_MEDAL constant and every other type returns an empty string.
    /// </summary>
    protected string GetRewardTypeText( MasterDataTable.CommonRewardType type )
    {
        string result = string.Empty;
        switch( type )
        {
            case MasterDataTable.CommonRewardType.money:           { break; }
            case MasterDataTable.CommonRewardType.peculiar:        { break; }
            case MasterDataTable.CommonRewardType.player_exp:      { break; }
            case MasterDataTable.CommonRewardType.unit_exp:        { break; }
            case MasterDataTable.CommonRewardType.gear_experience_point:        { break; }
            case MasterDataTable.CommonRewardType.gear_training_point:        { break; }
            case MasterDataTable.CommonRewardType.coin:            { break; }
            case MasterDataTable.CommonRewardType.recover:         { break; }
            case MasterDataTable.CommonRewardType.max_unit:        { break; }
            case MasterDataTable.CommonRewardType.max_item:        { break; }
            case MasterDataTable.CommonRewardType.medal:           { break; }
            case MasterDataTable.CommonRewardType.friend_point:    { break; }
            case MasterDataTable.CommonRewardType.deck:            { break; }
            case MasterDataTable.CommonRewardType.battle_medal:
                result = GameCore.Consts.GetInstance().UNIQUE_ICON_BATTLE_MEDAL;
                break;
        }
        return result;
    }

    public void SetCallback(System.Action callback)
    {
        onCallback = callback;
    }

    /// <summary>
    /// The default handler only logs; subclasses override it to act on the button.
    /// </summary>
    public virtual void IbtnOK() { Debug.Log("click default event IbtnOK"); }
}
