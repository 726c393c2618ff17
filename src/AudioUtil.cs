using UnityEngine;

public static class AudioUtil
{
    public static void PlaySoundEffect(AudioClip clip)
    {
        throw new System.NotImplementedException();
    }
}
