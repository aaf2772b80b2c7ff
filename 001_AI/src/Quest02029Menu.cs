/*
 * Concrete menu that adds nothing to Quest02029MenuBase.
 */
using UnityEngine;

public class Quest02029Menu : Quest02029MenuBase {
}
