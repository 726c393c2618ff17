// Stand-in for the race simulation (driving, physics, traffic): the race sounds.
public class SoundController
{
    public enum SoundType { AUDIO_ADDTIME };

    public void PlayToolSound(SoundController.SoundType type)
    {
        throw new System.NotImplementedException();
    }
}
