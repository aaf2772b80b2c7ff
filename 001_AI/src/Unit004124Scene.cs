/*
 * Scene type that adds only an empty constructor to NGSceneBase.
 */
using UnityEngine;

public class Unit004124Scene : NGSceneBase
{
        public Unit004124Scene()
        {
        }
}
