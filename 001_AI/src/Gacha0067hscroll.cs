/*
 * A tap asks the scene's menu to show this object's unit, and does nothing when the menu already
 * shows that unit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Gacha0067hscroll : MonoBehaviour
{
    public Gacha0067Scene Scene;
	public int UnitID;
    public void IbtnIcon()
    {
		if(Scene.Menu.UnitID != UnitID)
		{
			StartCoroutine(PicupUpdate(UnitID));	
		}
    }
    private IEnumerator PicupUpdate(int UnitID)
    {
		yield return Scene.Menu.Set(UnitID);
    }

}
