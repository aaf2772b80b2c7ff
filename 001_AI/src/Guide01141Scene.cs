using UnityEngine;
using System.Collections;

/// <summary>
/// Builds the menu's pages during async init; starting with a gear then fills the menu and loads
/// its large image, while the parameterless start does nothing.
/// </summary>
public class Guide01141Scene : NGSceneBase {
	[SerializeField]
	Guide01141Menu menu;
    
    public override IEnumerator onInitSceneAsync()
    {
		IEnumerator prefabs = menu.setPrefabs();
		while (prefabs.MoveNext()) {
			yield return prefabs.Current;
		}
    }

	public IEnumerator onStartSceneAsync() {
		yield break;
	}

	public IEnumerator onStartSceneAsync(MasterDataTable.GearGear gear) {
		menu.setGearData(gear);
		IEnumerator image = menu.SetGearLargeImage();
		while (image.MoveNext()) {
			yield return image.Current;
		}
	}
}
