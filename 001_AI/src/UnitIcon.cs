using System.Collections;
using System.Collections.Generic;
using MasterDataTable;
using UnityEngine;

/// <summary>
/// A unit's icon: its thumbnail on a background, and a button. Thumbnails are kept by unit id
/// until ClearCache.
/// </summary>
public class UnitIcon : MonoBehaviour
{
    public enum BackgroundMode
    {
        Normal,
        EnemyShadow,
    }

    private static readonly Dictionary<int, Sprite> cache = new Dictionary<int, Sprite>();

    public UIButton button;

    [SerializeField]
    private UI2DSprite thumbnail;

    [SerializeField]
    private GameObject enemyShadow;

    [SerializeField]
    private GameObject unknownMark;

    /// <summary>The background: plain, or the shadow of an enemy not met yet.</summary>
    public BackgroundMode BackgroundModeValue
    {
        set { enemyShadow.SetActive(value == BackgroundMode.EnemyShadow); }
    }

    /// <summary>An unknown unit shows the unknown mark in place of its thumbnail.</summary>
    public bool Unknown
    {
        set
        {
            unknownMark.SetActive(value);
            thumbnail.gameObject.SetActive(!value);
        }
    }

    public static void ClearCache()
    {
        cache.Clear();
    }

    /// <summary>Shows the unit's thumbnail (none for no unit), greyed when isGray, on the plain background.</summary>
    public IEnumerator SetUnit(UnitUnit unit, bool isGray = false)
    {
        Sprite sprite = null;
        if (unit != null && !cache.TryGetValue(unit.ID, out sprite))
        {
            var spriteF = unit.LoadSpriteThumbnail();
            yield return spriteF.Wait();
            sprite = cache[unit.ID] = spriteF.Result;
        }
        thumbnail.sprite2D = sprite;
        thumbnail.color = isGray ? Color.gray : Color.white;
        BackgroundModeValue = BackgroundMode.Normal;
        Unknown = false;
    }
}
