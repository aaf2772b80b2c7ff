/*
 * Empty scene type; all its behavior comes from NGSceneBase.
 */
using UnityEngine;

public class Transfer01271Scene : NGSceneBase
{
}
