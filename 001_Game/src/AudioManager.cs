using System;
using System.Collections;
using UnityEngine;

// Placeholder until the managers issue writes it: the members its callers use.
public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;

    void Awake() { instance = this; }

    public void ThemeSongActive(bool active) { throw new NotImplementedException(); }
    public void DayoffSongActive(bool active) { throw new NotImplementedException(); }
    public void TorcidaLoopAudioSourceActive(bool active) { throw new NotImplementedException(); }
    public void ApitoLongoAudioSourceActive(bool active) { throw new NotImplementedException(); }
    public void ApitoDuploAudioSourceActive(bool active) { throw new NotImplementedException(); }
    public void TorcidaGolAudioSourceActive(bool active) { throw new NotImplementedException(); }
    public void PassAudioSourceActive(bool active) { throw new NotImplementedException(); }
    public void KickAudioSourceActive(bool active) { throw new NotImplementedException(); }
    public IEnumerator TorcidaLoopAudioSourceVolumeDown() { throw new NotImplementedException(); }
}
