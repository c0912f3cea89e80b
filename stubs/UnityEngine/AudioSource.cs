// Stand-in for Unity's AudioSource: a clip that does not loop stops once its length has passed on Time.time.
namespace UnityEngine;

public class AudioSource : Component
{
    public AudioClip clip;
    public bool loop;
    private bool _playing;
    private float _startTime;

    public bool isPlaying => _playing && (loop || Time.time < _startTime + clip.length);

    public void Play()
    {
        _playing = true;
        _startTime = Time.time;
    }

    public void Stop() => _playing = false;
}
