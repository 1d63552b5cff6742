// Stands in for Unity's sound: AudioClip, AudioSource (prints what it plays) and a silent ParticleSystem.
namespace UnityEngine {
	public class AudioClip : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool playOnAwake = true;

		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
			Player.Print("audio", "play " + ClipName());
		}

		public void Pause() {
			Player.Print("audio", "pause " + ClipName());
			isPlaying = false;
		}

		string ClipName() { return clip ? clip.name : "(none)"; }
	}

	public class ParticleSystem : Component {
		public float emissionRate;

		public void Play() { }
		public void Pause() { }
	}
}
