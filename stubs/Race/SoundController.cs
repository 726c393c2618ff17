// Stand-in for the race simulation (driving, physics, traffic): the race sounds, recorded instead of played.
using System.Collections.Generic;

public class SoundController
{
    public enum SoundType { AUDIO_ADDTIME };

    public List<SoundType> played = new List<SoundType>();

    public void PlayToolSound(SoundController.SoundType type)
    {
        played.Add(type);
    }
}
