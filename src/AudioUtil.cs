using UnityEngine;

public static class AudioUtil
{
    private static AudioSource source;

    // plays a sound effect unless the sound is switched off
    public static void PlaySoundEffect(AudioClip clip)
    {
        if (null == clip || (int)GameData.ToggleValueEnum.on != GameSettings.SoundSwitch)
        {
            return;
        }
        if (null == source)
        {
            source = new GameObject("AudioUtil").AddComponent<AudioSource>();
        }
        source.PlayOneShot(clip);
    }
}
