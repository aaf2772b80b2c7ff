/*
 * Story episode screen. Init shows only the stage-name object at storyId, hides the new and clear
 * marks, writes the unit's name as the title and loads the unit's large picture under
 * DynCharacter. Back and episode-back both return to the previous scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
 
public class Story0096AMenu : Story0096AMenuBase {
    #region IBUTTON
    [SerializeField]
    private GameObject[] DirStageName;//任意のページのオブジェクトのみ表示させる
    [SerializeField]
    private UI2DSprite DynCharacter;
    [SerializeField]
    private GameObject SlcNew;
    [SerializeField]
    private GameObject SlcClear;

    public override void IbtnBack()
    {
        base.IbtnBack();
        backScene();
    }

    public override void IbtnDecide()
    {
        base.IbtnDecide();

    }

    public override void IbtnEpisodeback()
    {
        base.IbtnEpisodeback();
        backScene();
    }

    private IEnumerator SetCharacterLargeImage(int id)
    {
        // charaId is used directly as the unit key into MasterData.UnitUnit.
        var unit = MasterData.UnitUnit[id];
        Future<GameObject> goFuture = unit.LoadMypage();
        yield return goFuture.Wait();
        GameObject go = goFuture.Result.Clone(DynCharacter.transform);
        yield return unit.SetLargeSpriteSnap(go, 5);
    }
    public IEnumerator Init(int charaId,int storyId)
    {
        foreach(var sn in DirStageName){
            sn.SetActive(false);
        }
        // storyId indexes DirStageName directly, so it must lie between 0 and the array length
        // minus 1.
        DirStageName[storyId].SetActive(true);
        SlcNew.SetActive(false);
        SlcClear.SetActive(false);
        TxtTitle.SetTextLargeNumber(MasterData.UnitUnit[charaId].name);
        yield return SetCharacterLargeImage(charaId);
    }


    #endregion
}
