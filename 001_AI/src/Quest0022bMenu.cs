/*
 * Concrete menu that adds nothing to Quest0022bMenuBase.
 */
using UnityEngine;

public class Quest0022bMenu : Quest0022bMenuBase {
}
