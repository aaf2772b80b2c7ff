/*
 * Three empty types; all their behavior comes from NGMenuBase or NGSceneBase.
 */
using UnityEngine;


public class Transfer0121MenuBase : NGMenuBase {
}

public class Transfer0121Menu : NGMenuBase {
}

public class Transfer0121Scene : NGSceneBase {
}
