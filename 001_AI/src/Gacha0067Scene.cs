/*
 * Runs the featured-unit gacha scene in two stages. onInitSceneAsync preloads the skill-detail
 * dialog prefab. A start call builds the list of featured unit IDs from a gacha module's unit
 * rewards, fills the pick-up grid, and passes one randomly chosen unit to Menu.Set. SkillDialog
 * clones the preloaded dialog once and reuses it on later calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Gacha0067Scene : NGSceneBase
{
	public Gacha0067Menu Menu;
	public List<int> PickUpUnitIDList;
    public NGxScroll Grid;
	public GameObject SkillDetail;
    public UIPanel Panel;
    public int UnitId;
    GameObject SkillDetailBase;

    //ロード
	public override IEnumerator onInitSceneAsync()
	{
            // The result is kept in SkillDetailBase, which SkillDialog clones, so this must finish
            // before any skill dialog opens.
            var objF = Res.Prefabs.battle017_11_1_1.SkillDetailDialog.Load<GameObject>();
            yield return objF.Wait();
            SkillDetailBase = objF.Result;
    }
	public IEnumerator onStartSceneAsync()
{
    SM.GachaModule[] GachaData = SMManager.Get<SM.GachaModule[]>();
    // Only the first module SMManager holds is used.
    yield return StartCoroutine(onStartSceneAsync(GachaData[0]));
}


    //使用時
    public IEnumerator onStartSceneAsync(SM.GachaModule gachaModule)
    {
		//ここで注目ユニットIDのリストを精製

		if (PickUpUnitIDList == null) 
        { 
            PickUpUnitIDList = new List<int>(); 
        }
		else 
        { 
            // The list is reused across starts, so it is cleared to drop the units from an earlier
            // module.
            PickUpUnitIDList.Clear(); 
        }

        foreach (SM.GachaModuleNewentity entity in gachaModule.newentity)
        {
            // Only entries whose reward type is unit are kept; their reward_id is the unit ID.
            if (entity.reward_type_id == (int)MasterDataTable.CommonRewardType.unit)
            {
                PickUpUnitIDList.Add(entity.reward_id);
            }
        }
        // An empty list is logged, and the grid is emptied with no featured unit shown.
        if (PickUpUnitIDList.Count <= 0)
        {
            Debug.LogError("注目ユニットがいません");
        }
        yield return StartCoroutine(SetPickUpIconAsync());
        if (PickUpUnitIDList.Count <= 0) yield break;
        
        // Random.Range with int bounds excludes the upper bound: with Count 3 the index is 0, 1 or
        // 2.
        UnitId = PickUpUnitIDList[Random.Range(0, PickUpUnitIDList.Count)];
        yield return StartCoroutine(Menu.Set(UnitId));
        yield break;
    }


	public IEnumerator SkillDialog(int skill_id)
	{
		//スキル詳細

        //表示中かのフラグ
        if (SkillDetail == null)
        {
            // Cloned under the object named "Top" only when no dialog exists yet; the clone is
            // moved down 100, its first child widget is raised 100 in depth, and its collider is
            // made 200 taller.
            SkillDetail = SkillDetailBase.Clone(GameObject.Find("Top").transform);
            SkillDetail.transform.localPosition += new Vector3(0f, -100f, 0f);
            SkillDetail.GetComponentInChildren<UIWidget>().depth += 100;
            SkillDetail.GetComponent<BoxCollider>().size += new Vector3(0,200.0f,0);
        }
        MasterDataTable.BattleskillSkill skill_data=null;
        // The loop leaves skill_data as the skill whose ID is skill_id.
        foreach (var skill in MasterData.BattleskillSkillList)
        {
            if (skill.ID == skill_id) skill_data = skill;
        }
        SkillDetail.gameObject.SetActive(true);
        SkillDetail.GetComponentInChildren<Battle0171111Event>().setData(skill_data);

		yield return true;
        
    }
}
