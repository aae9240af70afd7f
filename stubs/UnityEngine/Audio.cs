// Stand-in for the Unity engine's audio: there is no sound device, so a clip is a blank
// placeholder with a name and what plays is that name.
namespace UnityEngine {

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip { get; set; }
		public bool isPlaying { get; private set; }

		public void Play (){
			isPlaying = clip != null;
		}

		public void Stop (){
			isPlaying = false;
		}
	}
}
