/*
 * Empty concrete menu and scene types; the menu takes everything from Story00982MenuBase.
 */
using UnityEngine;


public class Story00982Menu : Story00982MenuBase
{

}

public class Story00982Scene : NGSceneBase
{
}
