/*
 * Scene type that adds only an empty constructor to NGSceneBase.
 */
using UnityEngine;

public class Mypage00176Scene : NGSceneBase
{
    public Mypage00176Scene()
    {
    }
}
