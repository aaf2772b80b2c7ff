/*
 * Opens itself by name through the scene manager singleton, passing the stack flag through, and
 * does nothing extra on start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Transfer01284Scene : NGSceneBase
{
    public static void ChangeScene(bool stack)
    {
        Singleton<NGSceneManager>.GetInstance().changeScene("transfer012_8_4", stack);
    }

    public IEnumerator onStartSceneAsync()
    {
        yield break;
    }
}
