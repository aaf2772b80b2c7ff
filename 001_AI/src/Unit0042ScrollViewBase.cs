/*
 * Base for unit scroll-view panels. Init shows the panel and reports success. The other virtual
 * hooks, including the coroutines, do nothing until a subclass overrides them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Unit0042ScrollViewBase : MonoBehaviour {
    public virtual bool Init(SM.PlayerUnit playerUnit) {
		gameObject.SetActive(true);
		return true;
	}

	/** モデルをセットする処理. coroutine で上から実行される */
	public virtual IEnumerator setModel(SM.PlayerUnit playerUnit) {
		yield break;
	}

	public virtual IEnumerator initAsync(SM.PlayerUnit playerUnit) {
		yield break;
	}
    protected virtual void setText(UILabel label, int v)
    {
        // Subclasses can override this to change how integer values reach labels.
        label.SetTextLargeNumber(v);
    }

	public virtual void EndScene() {
	}
}
