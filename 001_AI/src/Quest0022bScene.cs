/*
 * Scene type that adds only an empty constructor to NGSceneBase.
 */
using UnityEngine;

public class Quest0022bScene : NGSceneBase
{
        public Quest0022bScene()
        {
        }
}
