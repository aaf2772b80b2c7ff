/*
 * Concrete menu that adds nothing to Mypage00172MenuBase.
 */
using UnityEngine;

public class Mypage00172Menu : Mypage00172MenuBase {
}
