/*
 * Sets up a general duel unit whose weapon is picked from its unit id rather than fixed per class.
 * Initialize runs the base initialization first and then setMissileWeapon, which stores the id's
 * second digit in weaponKind and loads the matching projectile, magic bullet or breath prefab.
 * attackSubEffect later branches on weaponKind, mMyReach and the loaded prefabs. moveToAttack
 * switches to flying for the hikou move type.
 */
using System.Collections;
using UnityEngine;

public class MonsNormal : NGDuelUnit 
{
	public override IEnumerator Initialize (unitInfomation ui)
	{
		IEnumerator init = base.Initialize (ui);
		while (init.MoveNext())
		{
			yield return init.Current;
		}
		IEnumerator missile = setMissileWeapon (ui);
		while (missile.MoveNext())
		{
			yield return missile.Current;
		}
	}
	/// <summary>
	/// Replaces the third character of the id's decimal text with '0', so 12345 becomes 12045. Ids
	/// shorter than three characters throw IndexOutOfRangeException, and for a negative id the
	/// minus sign counts as a character.
	/// </summary>
	int thousandZero(int id)
	{
		char[] cvalue = id.ToString().ToCharArray();                // intを１文字ずつ格納
		cvalue[2] = '0';                   // ３桁目を書き換え
		string cresult = new string(cvalue);    // char配列を文字列として取得
		int iresult = int.Parse(cresult); // string型をint32に変換
		return iresult;
	}
	void setReach(int id)
	{
		char[] cvalue = id.ToString().ToCharArray();                // intを１文字ずつ格納
		// Second digit '3' gives reach 2, and '4', '5' or '6' give reach 9. Any other digit leaves
		// mMyReach unchanged, so for example id 1400 gives reach 9.
		switch(cvalue[1]){
		case '3':
			mMyReach = 2;
			break;
		case '4':
		case '5':
		case '6':
			mMyReach = 9;
			break;
		}
	}
	char weaponKind;
	IEnumerator setMissileWeapon(unitInfomation ui)
	{
		char[] cid = ui.bu.unitId.ToString().ToCharArray();                // intを１文字ずつ格納
		// weaponKind is kept in a field because attackSubEffect branches on it later. For id 1300
		// it is '3', the spear projectile. Digits not listed load nothing.
		weaponKind = cid[1];
		switch(weaponKind){
		case '2':
			IEnumerator axe = loadArrowPrefab("ef325_axe_bullet");
			while (axe.MoveNext())
			{
				yield return axe.Current;
			}
			break;
		case '3':
			IEnumerator spear = loadArrowPrefab("ef326_spear_bullet");
			while (spear.MoveNext())
			{
				yield return spear.Current;
			}
			break;
		case '4':
			IEnumerator bow = loadArrowPrefab("ef324_bow_bullet");
			while (bow.MoveNext())
			{
				yield return bow.Current;
			}
			break;
		case '5':
		case '6':
			yield return StartCoroutine(loadMadan(ui.mb));
			break;
		// Only the single gear id tested below loads a breath. Any other weaponless unit loads
		// nothing.
		case '0':   // 武器無し
			if( ui.bu.weapon.gearId == 80004){
				yield return StartCoroutine(loadBreath("prefabFirebless"));  // ブレスのロード
			}
			break;
		}
	}
	IEnumerator loadArrowPrefab(string arrowName)
	{
		// Once the load finishes, its Result goes into mwPrefab, the same field the breath loader
		// writes.
		var resObj = new ResourceObject(string.Format("BattleEffects/duel/{0}",arrowName ));
		var fs = resObj.Load<GameObject>();
		IEnumerator wait = fs.Wait ();
		while (wait.MoveNext())
		{
			yield return wait.Current;
		}
		mwPrefab = fs.Result;
	}
	
	IEnumerator loadMadan(BE.MagicBullet mb )
	{
		// A null magic bullet ends the load at once and leaves mMadanPrefab as it was.
		if( mb == null )
		{
			yield break;
		}
		var fs = mb.skill.LoadDuelMagicBulletPrefab ();
		IEnumerator wait = fs.Wait ();
		while (wait.MoveNext())
		{
			yield return wait.Current;
		}
		mMadanPrefab = fs.Result;
	}
	
	IEnumerator loadBreath(string effectName)
	{
		var fs =  Singleton<ResourceManager>.GetInstance().Load<GameObject>("BattleEffects/duel/MagicBullets/" + effectName);
		IEnumerator wait = fs.Wait ();
		while (wait.MoveNext())
		{
			yield return wait.Current;
		}
		
		mwPrefab = fs.Result;
	}
	
	protected override IEnumerator attackSubEffect(float wait = 0.0f)
	{
		// Units with reach below 9 return without any effect.
		if (mMyReach < 9) yield break;
		
		// The spawn point falls back from a child named muzzle, to magicshotpoint_b, and then to
		// the unit's own transform.
		Transform muzzle = transform.GetChildInFind("muzzle");
		if (null == muzzle) 
		{
			muzzle = transform.GetChildInFind("magicshotpoint_b");
			if (null == muzzle) 
			{
				muzzle = transform;
			}
		}
		// Kind '6' loads its magic bullet here, from the first entry of the unit's magicBullets,
		// if Initialize did not set it.
		if( mMadanPrefab == null && weaponKind == '6'){
			yield return StartCoroutine(loadMadan (mMyUnitData.magicBullets[0]));
		}
		
		// Projectiles need mwPrefab and magic bullets mMadanPrefab.
		if (null != mwPrefab || null != mMadanPrefab) {  // 飛び道具
			// These sub-effects are started without being awaited and always with zero delay, so
			// this method returns one frame later regardless of them.
			if(weaponKind == '4' || weaponKind == '3' || weaponKind == '2') {
				if(weaponKind == '3' || weaponKind == '2') {
					StartCoroutine(missileWeaponAttackSubEffect(0.0f));
				} else {
					StartCoroutine(arrowAttackSubEffect(0.0f));
				}
			} else if (null != mMadanPrefab) {
				// For other kinds that have a magic bullet prefab, a copy is spawned and its
				// MagicBullet is placed at the muzzle.
				GameObject gmw = Instantiate(mMadanPrefab) as GameObject;
				MagicBullet mb = gmw.GetComponentInChildren<MagicBullet>();
				mb.transform.position = muzzle.position;
			}
		}
		yield return null;
	}
	
	protected override float moveToAttack(GameObject target)
	{
		if(mMyUnitData.job.move_type == MasterDataTable.UnitMoveType.hikou) {
			return flyToAttack(target);
		}
		return base.moveToAttack(target);
	}
}
