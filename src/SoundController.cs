/*
 * Plays named audio clips from Resources when sound is on, caching each clip after its first
 * successful load.
 */
using System.Collections.Generic;
using UnityEngine;

public class SoundController {

    private static SoundController m_Instance;
    private bool m_Sound = true;
    public Dictionary<string, AudioClip> audioCache = new Dictionary<string, AudioClip>();

    private SoundController() {
        m_Instance = this;
    }

    /// <summary>
    /// Creates the instance lazily on first access; the constructor stores itself in m_Instance.
    /// </summary>
    public static SoundController Instance {
        get {
            return m_Instance == null ? new SoundController() : m_Instance;
        }
    }

    public bool SoundState {
        get {
            return m_Sound;
        }
    }

    public void Mute() {
        m_Sound = false;
    }

    public void UnMute() {
        m_Sound = true;
        // Plays the key clip after turning sound on, so the click is heard.
        PlayClip("key");
    }

    public void PlayClip(string clipName) {
        if (!m_Sound) {
            return;
        }
        AudioClip clip = null;
        if (audioCache.ContainsKey(clipName)) {
            clip = audioCache[clipName];
        }else {
            clip = Resources.Load<AudioClip>("Audio/"+clipName);
            // A missing clip is not cached, so each later call tries Resources.Load again.
            if (clip == null) {
                return;
            }
            audioCache.Add(clipName, clip);
        }
        AudioSource.PlayClipAtPoint(clip, Camera.main.transform.position);
    }
}
