/*
 * Plays looping background music and a click effect through AudioSource components added to this
 * GameObject when first needed, and links a particle emitter's emission to whether music is on.
 * Start stores the instance in a static field and starts the music only when Library.sound is set.
 * playMenu and stopMenu switch the music, save the choice in PlayerPrefs under "back_sound" and
 * update Library.sound.
 */
using UnityEngine;

public class SoundClass : MonoBehaviour {


	AudioSource fryingEngine;
	bool frying;
	AudioSource dropEngine;
	AudioSource menuEngine;

	public ParticleSystem soundEmiter;
	public static SoundClass INSTANCE;

	public void Start(){

		INSTANCE = this;
		soundEmiter.Pause ();

		if (!menuEngine) {
			menuEngine = gameObject.AddComponent<AudioSource>();
			menuEngine.playOnAwake = true;
			menuEngine.clip = (AudioClip) Core.Load("Audio/rezoner-anitroubles-animinimals");
			menuEngine.volume = 0.5f;
			menuEngine.loop = true;

				if (Library.sound) {
					menuEngine.Play ();
					soundEmiter.emissionRate = 0.5f;
					soundEmiter.Play ();
				} else {
					soundEmiter.emissionRate = 0f;
				}
		}

	}

 

	public void playDrop(){
		// The click source is created on the first call and reused after that.
		if (!dropEngine) {
			dropEngine = gameObject.AddComponent<AudioSource>();
			dropEngine.playOnAwake = false;
			dropEngine.clip = (AudioClip) Core.Load("Audio/click");
			dropEngine.volume = 0.25f;
		}
		dropEngine.Play ();
	
	}
	
	public void playMenu(){
		if (!menuEngine) {
			menuEngine = gameObject.AddComponent<AudioSource>();
			menuEngine.playOnAwake = false;
			menuEngine.clip = (AudioClip) Core.Load("Audio/rezoner-anitroubles-animinimals");
			menuEngine.volume = 0.5f;
			menuEngine.loop = true;
		}
		// The check skips restarting music that is already playing.
		if (!menuEngine.isPlaying) {
			PlayerPrefs.SetString("back_sound" , "ON");
			menuEngine.Play();
			soundEmiter.emissionRate = 0.5f;
			soundEmiter.Play ();
		}
		Library.sound = true;
	}
	
	public void stopMenu(){
		if (menuEngine) {
			PlayerPrefs.SetString("back_sound","OFF");
			menuEngine.Pause();
			// Setting the rate to zero stops new particles without clearing the ones already
			// shown.
			soundEmiter.emissionRate = 0f;
		}
		Library.sound = false;
	}
}
