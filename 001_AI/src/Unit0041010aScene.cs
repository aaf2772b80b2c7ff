/*
 * Scene type that adds only an empty constructor to NGSceneBase.
 */
using UnityEngine;

public class Unit0041010aScene : NGSceneBase
{
        public Unit0041010aScene()
        {
        }
}
