/*
 * Scene type that adds only an empty constructor to NGSceneBase.
 */
using UnityEngine;

public class Quest002103Scene : NGSceneBase
{
        public Quest002103Scene()
        {
        }
}
