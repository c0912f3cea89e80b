/*
 * Exercises AudioPlayer's clip cache, the lifetime of its sources and the SFX setting. Time is
 * advanced by hand and Update is driven through SendMessage, so a one-shot source counts as
 * finished exactly when the clock passes its clip's length.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class AudioPlayerTests
{
    /// <summary>
    /// xUnit makes a new instance of the class for each test, so each test gets its own player
    /// object.
    /// </summary>
    private AudioPlayer _player = new GameObject().AddComponent<AudioPlayer>();

    [Fact]
    public void PlaysFromOneCachedClipAndUpdateRemovesOnlyFinishedSources()
    {
        AudioSource once = _player.Play("Sound/click", false);
        AudioSource looping = _player.Play("Sound/click", true);
        Assert.Same(once.clip, looping.clip);
        // Moving the clock on by exactly one clip length finishes the one-shot source but not the
        // looping one.
        Time.time += once.clip.length;
        _player.gameObject.SendMessage("Update");
        // A destroyed Unity object converts to false, so this checks that Update destroyed the
        // finished source.
        Assert.False(once);
        Assert.True(looping.isPlaying);
        _player.Stop(looping);
        AudioSource again = _player.Play("Sound/click", true);
        _player.StopAll();
        Assert.False(looping || again);
        _player.ClearAudioClipCache();
        // Once the cache is cleared, the same path must load a new clip object.
        Assert.NotSame(once.clip, _player.Play("Sound/click", false).clip);
    }

    [Fact]
    public void SfxOffAndAMissingClipGiveNullAndTheMissingClipIsLoggedEachTime()
    {
        // The setting lives on a shared singleton, so it is switched back at once for the other
        // tests.
        SettingManager.Instance.IsSFXOff = true;
        Assert.Null(_player.Play("Sound/click", false));
        SettingManager.Instance.IsSFXOff = false;
        var log = new StringWriter();
        TextWriter error = System.Console.Error;
        System.Console.SetError(log);
        Assert.Null(_player.Play("Sound/none", false));
        Assert.Null(_player.Play("Sound/none", false));
        System.Console.SetError(error);
        // Splitting on the message and subtracting one counts its occurrences; two calls must give
        // 2, so a missing clip is not remembered as a miss.
        Assert.Equal(2, log.ToString().Split("Can not find sound file: Sound/none").Length - 1);
    }
}
