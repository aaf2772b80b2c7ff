/*
 * Scene type that adds only an empty constructor to NGSceneBase.
 */
using UnityEngine;

public class Mypage00172Scene : NGSceneBase
{
    public Mypage00172Scene()
    {
    }
}
