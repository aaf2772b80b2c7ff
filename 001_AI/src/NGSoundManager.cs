using UnityEngine;

/// <summary>
/// Plays the sound effects and the voices, one of each at a time. This program has no audio
/// device: what starts and stops is logged.
/// </summary>
public class NGSoundManager : Singleton<NGSoundManager>
{
    private string se;
    private string voice;

    public void playSE(string name)
    {
        se = name;
        Debug.Log("NGSoundManager: play " + se);
    }

    public void stopSE()
    {
        Stop(ref se);
    }

    /// <summary>Plays the voice of that id from the voices of unit unitID.</summary>
    public void playVoiceByStringID(int unitID, string id)
    {
        voice = unitID + "/" + id;
        Debug.Log("NGSoundManager: play " + voice);
    }

    public void stopVoice()
    {
        Stop(ref voice);
    }

    private static void Stop(ref string sound)
    {
        if (sound != null)
        {
            Debug.Log("NGSoundManager: stop " + sound);
            sound = null;
        }
    }
}
