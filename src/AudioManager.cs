using UnityEngine;
using System.Collections;

/// <summary>
/// Plays and stops the game's sounds. Each source is set in the inspector; the managers switch them
/// on and off as the screens and the match go.
/// </summary>
public class AudioManager : MonoBehaviour {

	public static AudioManager instance;

	public AudioSource ThemeSong;
	public AudioSource DayoffSong;
	public AudioSource TorcidaLoopAudioSource;
	public AudioSource ApitoLongoAudioSource;
	public AudioSource ApitoDuploAudioSource;
	public AudioSource TorcidaGolAudioSource;
	public AudioSource PassAudioSource;
	public AudioSource KickAudioSource;

	void Awake () {
		instance = this;
	}

	public void ThemeSongActive (bool active) {
		Activate(ThemeSong, active);
	}

	public void DayoffSongActive (bool active) {
		Activate(DayoffSong, active);
	}

	public void TorcidaLoopAudioSourceActive (bool active) {
		Activate(TorcidaLoopAudioSource, active);
	}

	public void ApitoLongoAudioSourceActive (bool active) {
		Activate(ApitoLongoAudioSource, active);
	}

	public void ApitoDuploAudioSourceActive (bool active) {
		Activate(ApitoDuploAudioSource, active);
	}

	public void TorcidaGolAudioSourceActive (bool active) {
		Activate(TorcidaGolAudioSource, active);
	}

	public void PassAudioSourceActive (bool active) {
		Activate(PassAudioSource, active);
	}

	public void KickAudioSourceActive (bool active) {
		Activate(KickAudioSource, active);
	}

	/// <summary>
	/// After an away goal the crowd goes quiet until play restarts: MatchManager.Goal waits 3 s
	/// and then 3 s more before the kick-off.
	/// </summary>
	public IEnumerator TorcidaLoopAudioSourceVolumeDown () {
		TorcidaLoopAudioSource.volume = 0.2f;
		yield return new WaitForSeconds(6f);
		TorcidaLoopAudioSource.volume = 1f;
	}

	void Activate (AudioSource source, bool active) {
		if (active) {
			source.Play();
		} else {
			source.Stop();
		}
	}
}
