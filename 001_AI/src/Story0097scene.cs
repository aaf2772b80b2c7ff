/*
 * Empty scene type; all its behavior comes from NGSceneBase.
 */
using UnityEngine;

public class Story0097Scene : NGSceneBase
{
}
