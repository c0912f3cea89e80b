/*
 * Plays sound clips by uri, each on a new AudioSource added to this object, and keeps a list of
 * those sources until they stop. Clips that load are cached by uri. Each frame, Update collects
 * finished or destroyed sources and passes them to Stop, which removes and destroys them. StopAll
 * empties the source list and ClearAudioClipCache empties the clip cache.
 */
using System.Collections.Generic;
using UnityEngine;

public class AudioPlayer : MonoBehaviour
{
	private Dictionary<string, AudioClip> _audioClipCache = new Dictionary<string, AudioClip>();
	private List<AudioSource> _audioSourceCache = new List<AudioSource>();
	private BetterList<AudioSource> _toBeRemoved = new BetterList<AudioSource>();

    //--------------------------------------------------------------
    public AudioSource Play(string uri ,bool loop)
	{
        // With sound effects turned off in settings, nothing plays and callers get null.
        if (SettingManager.Instance.IsSFXOff)
        {
            return null;
        }

		AudioClip clip;
		// Only clips that load are cached, so a uri that fails is loaded and logged again on every
		// call.
		if(!_audioClipCache.TryGetValue(uri, out clip))
		{
			clip = AssetManager.Instance.HandyLoad(uri, null) as AudioClip;
			if(clip)
			{
				_audioClipCache.Add(uri, clip);
			}
			else
			{
				D.error("Can not find sound file: {0}", uri);
			}
		}

		if(clip)
		{
			// Each call adds its own component, so the same clip can overlap itself; callers keep
			// the returned source to pass to Stop.
			AudioSource audioSource = gameObject.AddComponent<AudioSource>();
			audioSource.clip = clip;
			// A looping source keeps isPlaying true, so Update never reclaims it; only Stop or
			// StopAll end it.
			audioSource.loop = loop;
			audioSource.Play();

			_audioSourceCache.Add(audioSource);
            return audioSource;
		}
        return null;
	}

	public void Stop(AudioSource source)
	{
		// Only sources this player created are stopped and destroyed. Unknown or already removed
		// sources are ignored. A destroyed source is only taken off the list.
		if(_audioSourceCache.Remove(source) && source)
		{
			source.Stop();
			Destroy(source);
		}
	}

	public void StopAll()
	{
		int count = _audioSourceCache.Count;
		for(int i=0; i<count; ++i)
		{
			AudioSource source = _audioSourceCache[i];
			if(source)
			{
				source.Stop();
				Destroy(source);
			}
		}
		_audioSourceCache.Clear();
	}

	public void ClearAudioClipCache()
	{
		_audioClipCache.Clear();
	}

	void Update()
	{
		// auto remove stop sounds
		int count = _audioSourceCache.Count;
		for(int i=0; i<count; ++i)
		{
			AudioSource source = _audioSourceCache[i];
			if(!source)
			{
				_toBeRemoved.Add(source);
			}
			else if(!source.isPlaying)
			{
				_toBeRemoved.Add(source);
			}
		}

		// Sources are removed after the scan ends because Stop changes the list that the scan
		// indexes.
		int removeCount = _toBeRemoved.size;
		for(int i=0; i<removeCount; ++i)
		{
			Stop(_toBeRemoved[i]);
		}

		_toBeRemoved.Clear();
	}
}
