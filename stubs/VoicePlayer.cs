// Stand-in for the voice chat device: plays the voice clip it is handed and keeps what it played.
using System.Collections.Generic;

public static class VoicePlayer
{
    public static readonly List<string> Played = new List<string>();

    public static void Play(string clip)
    {
        Played.Add(clip);
    }
}
