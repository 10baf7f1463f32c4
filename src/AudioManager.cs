/*
 * Holds sound-effect clips and a background music source behind a static instance that other
 * scripts call. Each effect method plays its clip as a one-shot on the AudioSource of this same
 * GameObject, so effects can overlap. Background music is switched on and off by activating or
 * deactivating the GameObject of the second adSource entry.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	public AudioSource[] adSource;
	public AudioClip ButtonClick, ButtonClick1, LevelFialSound, LevelCompleteSound, textSound, bottleBreak, enemyDiedSound, ringCollectSound,shortJump,longJump;
	public AudioClip[] levelSound;
	public static AudioManager _Instance;
	

	void Awake()
	{
		// Only the first instance to wake is kept; later copies leave _Instance unchanged and are
		// not destroyed.
		if (_Instance == null)
		{
			_Instance = this;
		}
	}

	void Start()
	{
		
	}

	public void buttonSound()
	{
		
		if(ButtonClick && GetComponent<AudioSource> ())
			GetComponent<AudioSource> ().PlayOneShot (ButtonClick);
	}
	public void buttonSound1()
	{

		if(ButtonClick1 && GetComponent<AudioSource> ())
			GetComponent<AudioSource> ().PlayOneShot (ButtonClick1);
	}

	public void levelFailSound()
	{

		if(LevelFialSound && GetComponent<AudioSource> ())
			GetComponent<AudioSource> ().PlayOneShot (LevelFialSound);
	}
	public void levelCompleteSound()
	{

		if(LevelCompleteSound && GetComponent<AudioSource> ())
			GetComponent<AudioSource> ().PlayOneShot (LevelCompleteSound);
	}
	public void txtWriteeSound()
	{
		if(textSound && GetComponent<AudioSource> ())
			GetComponent<AudioSource> ().PlayOneShot (textSound);
	}

	public void EnemyDeath()
	{
		if (enemyDiedSound && GetComponent<AudioSource> ())
			GetComponent<AudioSource> ().PlayOneShot (enemyDiedSound);
	}

	public void OnRingCollectSound()
	{
		// Unlike most effect methods, this one checks only the clip, so it requires an AudioSource
		// on this GameObject.
		if (ringCollectSound)
			GetComponent<AudioSource> ().PlayOneShot (ringCollectSound);
	}

	public void BottleBreakSound()
	{
		
		if(bottleBreak && GetComponent<AudioSource> ())
			GetComponent<AudioSource> ().PlayOneShot (bottleBreak);
	}
	public void OnHuntingFishSound(AudioClip clip)
	{
		if (clip!=null)
			GetComponent<AudioSource> ().PlayOneShot (clip);
	}

	public void PlayBgMusic()
	{
		
			// Index 1 requires adSource to hold at least two entries; an unassigned entry is
			// skipped.
			if (adSource [1])
				adSource [1].gameObject.SetActive (true);
	}

	public void stopBgMusic()
	{
		
			if(adSource[1])
		adSource [1].gameObject.SetActive (false);
	}

	public void OnClipPlay(AudioClip clip)
	{
		if(clip)
		GetComponent<AudioSource> ().PlayOneShot (clip);
	}
}
