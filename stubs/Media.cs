// Plain stand-in for the Unity engine's sounds and animations: a sound prints its clip's name, an animation the clip it turns to.
using System;

namespace UnityEngine {

	public class AudioClip : Object {
		public float length;

		public AudioClip (string name, float length) {
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop, playOnAwake;
		public float volume = 1;
		bool playing;
		double startedAt;

		public bool isPlaying { get { return playing && (loop || Time.now < startedAt + clip.length); } }

		public void Play () {
			Console.WriteLine ("sound: " + clip.name);
			playing = true;
			startedAt = Time.now;
		}

		public void Stop () {
			playing = false;
		}
	}

	public class Animation : Behaviour {
		string clip;

		public bool Play (string animation) {
			if (clip != animation)
				Console.WriteLine (name + " plays " + animation);
			clip = animation;
			return true;
		}
	}
}
