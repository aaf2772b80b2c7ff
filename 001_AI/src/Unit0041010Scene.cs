/*
 * When this scene ends, onEndScene clears the UnitIcon cache.
 */
using GameCore;
using UnityEngine;

public class Unit0041010Scene : NGSceneBase
{
        public Unit0041010Scene()
        {
        }

        public override void onEndScene()
        {
            UnitIcon.ClearCache();
        }
}
