using System.Collections;
using UnityEngine;

/// <summary>
/// The icon of a reward that is not a unit or an item: zeny, kiseki, medals, friend points, with
/// the amount.
/// </summary>
public class UniqueIcons : MonoBehaviour
{
    [SerializeField]
    private UI2DSprite icon;

    [SerializeField]
    private UILabel amount;

    [SerializeField]
    private TweenAlpha glitter;

    public IEnumerator SetZeny(int value)
    {
        return Set("zeny", value);
    }

    public IEnumerator SetKiseki(int value)
    {
        return Set("kiseki", value);
    }

    public IEnumerator SetMedal(int value)
    {
        return Set("medal", value);
    }

    public IEnumerator SetPoint(int value)
    {
        return Set("friend_point", value);
    }

    /// <summary>Starts the glitter at a random moment, so icons side by side do not glitter together.</summary>
    public IEnumerator SetRamdom()
    {
        glitter.delay = Random.Range(0f, glitter.duration);
        glitter.PlayForward();
        yield break;
    }

    /// <summary>Shows the kind's picture and the amount in full-width digits.</summary>
    private IEnumerator Set(string kind, int value)
    {
        var spriteF = Singleton<ResourceManager>.GetInstance().Load<Sprite>("Icons/Unique/" + kind);
        yield return spriteF.Wait();
        icon.sprite2D = spriteF.Result;
        amount.SetTextLargeNumber(value);
    }
}
