/*
 * Scene whose start coroutine writes the current local time into its menu's description.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class Transfer012811Scene : NGSceneBase
{
    public Transfer012811Menu menu;

    /// <summary>
    /// This is an iterator, so ChangeDescription runs on the first MoveNext, not when the method is
    /// called, and menu must be assigned by then.
    /// </summary>
    public IEnumerator onStartSceneAsync()
    {
        menu.ChangeDescription(DateTime.Now);
        yield break;
    }
}
