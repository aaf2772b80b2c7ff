/*
 * Shows a reward's icon under the parent given, choosing it by the reward type, and records the
 * reward's name. Unit, gear and supply rewards look up their master data row for the name, clone
 * the unit or item icon prefab and fill it from that row. Zeny, kiseki, medal and friend point
 * rewards take their name from the game constants, clone the unique icon prefab and pass the
 * quantity to its setter. Clone stores the new object in LinkPrefab, which is read right after
 * each Clone, so each Clone must be waited on before its component is fetched.
 */
using System;
using System.Collections;
using MasterDataTable;
using UnityEngine;

/// <summary>
/// A reward's icon on the story and quest screens, whatever the reward: a unit's or an item's icon,
/// or the unique icon of zeny, kiseki, medals or points with the amount, under the parent given;
/// with the reward's name.
/// </summary>
public class UniqueIconsSetStory : MonoBehaviour
{
    [SerializeField]
    private UILabel TxtUpper;

    /// <summary>The icon the last SetIconUnique made, null for a reward without one.</summary>
    public GameObject LinkPrefab { get; private set; }

    /// <summary>The reward's name.</summary>
    public new string name { get; private set; }

    public IEnumerator SetIconUnique(string upperText, CommonRewardType type, int id, int quantity, Transform parent)
    {
        TxtUpper.text = upperText;
        // Cleared first so that a reward type with no icon leaves null here rather than the icon
        // of an earlier call.
        LinkPrefab = null;
        var consts = GameCore.Consts.GetInstance();
        // Only the four unique cases set this, and they break out of the switch; every other case
        // ends with yield break, so the call after the switch never meets it unassigned.
        Func<UniqueIcons, IEnumerator> setUnique;
        switch (type)
        {
            case CommonRewardType.unit:
                var unit = MasterData.UnitUnit[id];
                name = unit.name;
                yield return Clone(Res.Prefabs.UnitIcon.normal, parent);
                yield return LinkPrefab.GetComponent<UnitIcon>().SetUnit(unit);
                yield break;
            case CommonRewardType.gear:
                var gear = MasterData.GearGear[id];
                name = gear.name;
                yield return Clone(Res.Prefabs.ItemIcon.prefab, parent);
                yield return LinkPrefab.GetComponent<ItemIcon>().InitByGear(gear);
                yield break;
            case CommonRewardType.supply:
                var supply = MasterData.SupplySupply[id];
                name = supply.name;
                yield return Clone(Res.Prefabs.ItemIcon.prefab, parent);
                var icon = LinkPrefab.GetComponent<ItemIcon>();
                yield return icon.InitBySupply(supply);
                // Only supplies show the quantity; unit and gear icons ignore it.
                icon.EnableQuantity(quantity);
                yield break;
            case CommonRewardType.money:
                name = consts.UNIQUE_ICON_ZENY;
                setUnique = x => x.SetZeny(quantity);
                break;
            case CommonRewardType.coin:
                name = consts.UNIQUE_ICON_KISEKI;
                setUnique = x => x.SetKiseki(quantity);
                break;
            case CommonRewardType.medal:
                name = consts.UNIQUE_ICON_MEDAL;
                setUnique = x => x.SetMedal(quantity);
                break;
            case CommonRewardType.friend_point:
                name = consts.UNIQUE_ICON_POINT;
                setUnique = x => x.SetPoint(quantity);
                break;
            default:
                // Any other type shows no icon and no name.
                name = string.Empty;
                yield break;
        }
        yield return Clone(Res.Icons.UniqueIconPrefab, parent);
        yield return setUnique(LinkPrefab.GetComponent<UniqueIcons>());
    }

    private IEnumerator Clone(ResourceObject prefab, Transform parent)
    {
        var prefabF = prefab.Load<GameObject>();
        yield return prefabF.Wait();
        LinkPrefab = prefabF.Result.Clone(parent);
    }
}
