/*
 * Shows one featured unit from a gacha: Set stores the unit ID, fills the stat labels from
 * MasterData.UnitUnit, then runs four loading coroutines in a fixed order (skill icons, weapon
 * icon, rarity stars, character image). Each coroutine waits for the one before it to finish. The
 * weapon and star icons are built from prefabs on the first call only; later calls reuse them and
 * only re-run Init with the new unit's data. The character image is the exception: it is destroyed
 * and cloned again on every call.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SM;

public class Gacha0067Menu : Gacha0067MenuBase {
    public Transform Character;
    public UI2DSprite CharacterSprite;
    public UI2DSprite CharacterMask;
    public Transform TopStarPos;
    public Transform WeaponPos;
    public List<Gacha0067SkillIcon> SkillPos;
    public int UnitID;

    GearKindIcon WeaponIcon;
    RarityStarsIcon StarIcon;

    /// <summary>
    /// UnitID must be assigned before anything else, because every later step reads
    /// MasterData.UnitUnit[UnitID]; each yield waits for its coroutine to end before the next one
    /// starts.
    /// </summary>
    public IEnumerator Set(int unit_id)
    {
        UnitID = unit_id;
        SetStatus();
        yield return StartCoroutine(SetSkillTypeIcon());
        yield return StartCoroutine(SetWeaponIcon());
        yield return StartCoroutine(SetRarityStar());
        yield return StartCoroutine(SetCharacterImage());
    }
    /// <summary>
    /// The base version only writes a log line, so the real work here is backScene().
    /// </summary>
    public override void IbtnBack()
    {
        base.IbtnBack();
        backScene();
    }
    void SetStatus()
    {
        // Every value shown comes from the same master record; TxtExp shows _initial_max_level.
        var exp = MasterData.UnitUnit[UnitID]._initial_max_level;
        var hp = MasterData.UnitUnit[UnitID].hp_max;
        var jobname = MasterData.UnitUnit[UnitID].job.name;
        var lucky = MasterData.UnitUnit[UnitID].lucky_max;
        var magic = MasterData.UnitUnit[UnitID].intelligence_max;
        var power = MasterData.UnitUnit[UnitID].strength_max;
        var protect = MasterData.UnitUnit[UnitID].vitality_max;
        var skillexplanation = "リーダースキルの効果ああああ";
        var skillname = "リーダースキルの名前ああああ";
        var speed = MasterData.UnitUnit[UnitID].agility_max;
        var spirit = MasterData.UnitUnit[UnitID].mind_max;
        var technique = MasterData.UnitUnit[UnitID].dexterity_max;
        var title = MasterData.UnitUnit[UnitID].name;
        SetText(TxtExp, exp.ToString());
        SetText(TxtHp, hp.ToString());
        SetText(TxtJobname, jobname);
        SetText(TxtLucky, lucky.ToString());
        SetText(TxtMagic, magic.ToString());
        SetText(TxtPower, power.ToString());
        SetText(TxtProtect, protect.ToString());
        SetText(TxtSkillexplanation, skillexplanation);
        SetText(TxtSkillname, skillname);
        SetText(TxtSpeed, speed.ToString());
        SetText(TxtSpirit, spirit.ToString());
        SetText(TxtTechnique, technique.ToString());
        SetText(TxtTitle, title);
        return;
    }
    /// <summary>
    /// Every text, including the numbers converted with ToString, passes through Converter.HalfToEm
    /// before it reaches the label.
    /// </summary>
    void SetText(UILabel label, string text)
    {
        label.text = Converter.HalfToEm(text);
    }
    IEnumerator SetRarityStar()
    {
        // The prefab is loaded and cloned under TopStarPos only while StarIcon is null, and the
        // clone gets sprite depth 45; on later calls only Init runs, with the new rarity.
        if (StarIcon == null)
        {
            var SetRarityStarsPrefab = Res.Icons.RarityStarsIcon.Load<GameObject>();
            yield return SetRarityStarsPrefab.Wait();
            var SetRarityStars = SetRarityStarsPrefab.Result;
            var instancePrefab = SetRarityStars.Clone(TopStarPos);
            StarIcon = instancePrefab.GetComponent<RarityStarsIcon>();
            StarIcon.iconSprite.depth = 45;
        }
        var rarity = MasterData.UnitUnit[UnitID].rarity;
        StarIcon.Init(rarity);
        yield break;

    }
    IEnumerator SetWeaponIcon()
    {
        // The clone is created once under WeaponPos and sized to 38 by 38 at depth 43; every call
        // re-inits it with the unit's kind.
        if (WeaponIcon == null)
        {
            var SetGearPrefab = Res.Icons.GearKindIcon.Load<GameObject>();
            yield return SetGearPrefab.Wait();
            var SetGear = SetGearPrefab.Result;
            var instancePrefab = SetGear.Clone(WeaponPos);
            WeaponIcon = instancePrefab.GetComponent<GearKindIcon>();
            WeaponIcon.iconSprite.width = 38;
            WeaponIcon.iconSprite.height = 38;
            WeaponIcon.iconSprite.depth = 43;
        }
        WeaponIcon.Init(MasterData.UnitUnit[UnitID].kind);
        yield break;
    }
    /// <summary>
    /// Holds the clone made by the latest SetCharacterImage call, so the next call can remove it.
    /// </summary>
    GameObject GachaPrefab;
    IEnumerator SetCharacterImage()
    {
        // Destroy takes effect only at the end of the frame, so SetActive(false) hides the old
        // image right away while the new one loads.
        if (GachaPrefab != null)
        {
            //一応リセットはしておく
            GachaPrefab.SetActive(false);
            UnityEngine.Object.Destroy(GachaPrefab);
            GachaPrefab = null;
        }

        Future<GameObject> spriteF = MasterData.UnitUnit[UnitID].LoadMypage();
        yield return spriteF.Wait();

        GachaPrefab = spriteF.Result.Clone(Character);
        // The large sprite is drawn at the depth of the CharacterSprite placeholder, so it layers
        // the same way.
        int depth = CharacterSprite.depth;
        yield return MasterData.UnitUnit[UnitID].SetLargeSprite(GachaPrefab, depth);

        // The clone's NGxMaskSpriteWithScale is given the texture of the mask_Character sprite
        // once that sprite has loaded.
        NGxMaskSpriteWithScale sprite = GachaPrefab.GetComponent<NGxMaskSpriteWithScale>();
        Future<Sprite> maskF = Res.GUI._006_7_sozai.mask_Character.Load<Sprite>();
        yield return maskF.Wait();
        sprite.maskTexture = maskF.Result.texture;
        yield break;
    }
    IEnumerator SetSkillTypeIcon()
    {
        foreach (var Icon in SkillPos)
        {
            // Icon.Set runs only for a slot that has no SkillIcon yet; every slot is re-inited on
            // each call.
            if (Icon.SkillIcon == null)
            {
                yield return StartCoroutine(Icon.Set());
            }
            Icon.SkillIcon.Init(MasterDataTable.BattleskillSkillType.command);
            Icon.UnitID = 1;
            // The collider and button are added once; a later Set finds the button on the icon.
            if (Icon.SkillIcon.GetComponent<UIButton>() != null) continue;
            var box = Icon.SkillIcon.gameObject.AddComponent<BoxCollider>();
            var button = Icon.SkillIcon.gameObject.AddComponent<UIButton>();

            // The 60 by 62 collider is the click area; clicks run IbtnIcon on the slot, looked up
            // by name through EventDelegate.
            box.size = new Vector3(60f, 62, 1f);
            button.tweenTarget = base.gameObject;
            button.onClick.Add(new EventDelegate(Icon, "IbtnIcon"));
        }

    }

}
