/*
 * Scene type that adds only an empty constructor to NGSceneBase.
 */
using UnityEngine;

public class Quest02029Scene : NGSceneBase
{
        public Quest02029Scene()
        {
        }
}
