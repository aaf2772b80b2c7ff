/*
 * Unity component that hides its own game object on wake and holds two editor-assigned sprites.
 */
using UnityEngine;

public class Story00191Achievements : MonoBehaviour
{
    [SerializeField] private UISprite enabledAchievements;
    [SerializeField] private UISprite disabledAchievements;

    public void Awake()
    {
        // The object stays hidden until other code activates it.
        gameObject.SetActive(false);
    }

    public void UpdateAchievementsButton()
    {
    }

    public void IbtnAchievements()
    {
    }
}
