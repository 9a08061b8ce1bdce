/// <summary>
/// StopBackgroundMusic is empty, so calling it changes nothing here.
/// </summary>
public static class CGSoundSimpleAudioEngine
{
    public static void StopBackgroundMusic()
    {
    }
}
