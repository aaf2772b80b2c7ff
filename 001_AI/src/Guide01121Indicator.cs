/*
 * One page of the unit guide's scroll indicator. It holds a set of unit labels and an array of
 * page objects, and setPage shows only the page object at the given index. setData writes the
 * unit's job name, character profile and description into the labels. The menu calls setData on
 * each of its page instances with the same unit, so every instance carries the same text while
 * showing a different page object.
 */
using UnityEngine;

public class Guide01121Indicator : MonoBehaviour
{
    #region SERIALIZE

    [SerializeField]
    protected UILabel TxtAttack;

    [SerializeField]
    protected UILabel TxtCritical;

    [SerializeField]
    protected UILabel TxtDefense;

    [SerializeField]
    protected UILabel TxtDexterity;

    [SerializeField]
    protected UILabel TxtEvasion;

    [SerializeField]
    protected UILabel TxtExp;

    [SerializeField]
    protected UILabel TxtExpmax;

    [SerializeField]
    protected UILabel TxtFighting;

    [SerializeField]
    protected UILabel TxtHp;

    [SerializeField]
    protected UILabel TxtHpmax;

    [SerializeField]
    protected UILabel TxtLucky;

    [SerializeField]
    protected UILabel TxtMagic;

    [SerializeField]
    protected UILabel TxtMatk;

    [SerializeField]
    protected UILabel TxtMdef;

    [SerializeField]
    protected UILabel TxtMovement;

    [SerializeField]
    protected UILabel TxtNumber;

    [SerializeField]
    protected UILabel TxtPower;

    [SerializeField]
    protected UILabel TxtPrincesstype;

    [SerializeField]
    protected UILabel TxtProtect;

    [SerializeField]
    protected UILabel TxtRankicon1;

    [SerializeField]
    protected UILabel TxtRankicon2;

    [SerializeField]
    protected UILabel TxtSpeed;

    [SerializeField]
    protected UILabel TxtSpirit;

    [SerializeField]
    protected UILabel TxtTechnique;

    /// <summary>
    /// setData writes this label, the profile labels from TxtHeight to TxtInterest, and
    /// TxtIntroduction. The labels above this one keep whatever the prefab holds.
    /// </summary>
    [SerializeField]
    protected UILabel TxtJobname;

    [SerializeField]
    protected UILabel TxtSkillname;

    [SerializeField]
    protected UILabel TxtSkillexplanation;
    [SerializeField]
    protected UILabel TxtHeight;

    [SerializeField]
    protected UILabel TxtWeight;

    [SerializeField]
    protected UILabel TxtBust;

    [SerializeField]
    protected UILabel TxtWaist;

    [SerializeField]
    protected UILabel TxtHip;

    [SerializeField]
    protected UILabel TxtBirthday;

    [SerializeField]
    protected UILabel TxtConstellation;

    [SerializeField]
    protected UILabel TxtBloodgroup;

    [SerializeField]
    protected UILabel TxtBirthplace;

    [SerializeField]
    protected UILabel TxtFavorite;

    [SerializeField]
    protected UILabel TxtInterest;

    [SerializeField]
    protected UILabel TxtIntroduction;


    /// <summary>
    /// One object per page. setPage leaves at most one of them active.
    /// </summary>
    [SerializeField]
    private GameObject[] pages;

    #endregion


    /// <summary>
    /// Every page is hidden first, so an index at or past the end of the array leaves them all
    /// hidden. With 3 pages, setPage(3) shows nothing.
    /// </summary>
    public void setPage(int page)
    {
        foreach(var page_obj in pages)
        {
            page_obj.SetActive(false);
        }

        if(page < pages.Length)
        {

            pages[page].SetActive(true);
        }
    }

    /// <summary>
    /// Each value goes to its label without formatting. The job name comes from unit.job, the
    /// profile from unit.character and the introduction from unit.description.
    /// </summary>
    public void setData(MasterDataTable.UnitUnit unit)
    {
        TxtJobname.SetTextLargeNumber(unit.job.name);

        TxtHeight.SetTextLargeNumber(unit.character.height);
        TxtWeight.SetTextLargeNumber(unit.character.weight);
        TxtBust.SetTextLargeNumber(unit.character.bust);
        TxtWaist.SetTextLargeNumber(unit.character.waist);
        TxtHip.SetTextLargeNumber(unit.character.hip);
        TxtBirthday.SetTextLargeNumber(unit.character.birthday);
        TxtConstellation.SetTextLargeNumber(unit.character.zodiac_sign);
        TxtBloodgroup.SetTextLargeNumber(unit.character.blood_type);
        TxtBirthplace.SetTextLargeNumber(unit.character.origin);
        TxtFavorite.SetTextLargeNumber(unit.character.favorite);
        TxtInterest.SetTextLargeNumber(unit.character.hobby);
        TxtIntroduction.SetTextLargeNumber(unit.description);
    }
}
