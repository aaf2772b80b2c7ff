/*
 * Empty scene type; all its behavior comes from NGSceneBase.
 */
using UnityEngine;

public class Invite0137Scene : NGSceneBase
{

}
