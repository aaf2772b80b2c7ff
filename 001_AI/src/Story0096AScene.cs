/*
 * Starts the story menu with a given unit and story index. The overload without arguments passes a
 * fixed unit and story index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Story0096AScene : NGSceneBase {
    [SerializeField]
    private Story0096AMenu menu;
    public IEnumerator onStartSceneAsync()
    {
        yield return menu.Init(100111,1);
    }

    public IEnumerator onStartSceneAsync(int charaId,int storyId)
    {
        yield return menu.Init(charaId,storyId);
    }
}
