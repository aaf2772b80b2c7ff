/*
 * Menu with no members of its own; everything comes from its base class.
 */
using UnityEngine;

public class Transfer0126Menu : Transfer0126MenuBase {

}
