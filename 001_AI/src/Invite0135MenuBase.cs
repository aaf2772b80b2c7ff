/*
 * Empty menu type; all its behavior comes from NGMenuBase.
 */
using UnityEngine;


public class Invite0135MenuBase : NGMenuBase
{
}
