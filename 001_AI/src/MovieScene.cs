/*
 * Plays the opening movie full screen, skippable by input, then loads the next scene.
 */
using UnityEngine;

public class MovieScene : MonoBehaviour
{
    void Start()
    {
        Handheld.PlayFullScreenMovie("op_fix_800x450.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.AspectFit);

        Application.LoadLevel("startup000_6");
    }
}
