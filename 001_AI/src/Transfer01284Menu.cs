/*
 * Menu with no members of its own beyond its base class.
 */
using UnityEngine;

public class Transfer01284Menu : Transfer01284MenuBase {

}
