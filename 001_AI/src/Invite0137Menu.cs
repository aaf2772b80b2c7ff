/*
 * Concrete menu that adds nothing to Invite0137MenuBase, so its inherited back handler only logs.
 */
using UnityEngine;


public class Invite0137Menu : Invite0137MenuBase
{

}
