/*
 * Empty scene type; all its behavior comes from NGSceneBase.
 */
using UnityEngine;

public class Serial0144Scene : NGSceneBase
{
}
