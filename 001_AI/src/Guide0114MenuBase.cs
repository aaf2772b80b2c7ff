/*
 * Adds only a serialized title label to GuideZukanListManager.
 */
using UnityEngine;


public class Guide0114MenuBase : GuideZukanListManager
{

    [SerializeField]
    protected UILabel TxtTitle;
}
