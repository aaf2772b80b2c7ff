/*
 * Concrete menu that adds nothing to Unit004124MenuBase.
 */
using UnityEngine;

public class Unit004124Menu : Unit004124MenuBase {
}
