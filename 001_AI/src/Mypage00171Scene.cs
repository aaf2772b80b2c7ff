/*
 * Scene type that adds only an empty constructor to NGSceneBase.
 */
using UnityEngine;

public class Mypage00171Scene : NGSceneBase
{
    public Mypage00171Scene()
    {
    }
}
