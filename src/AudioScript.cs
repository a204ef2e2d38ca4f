/*
 * Builds one AudioSource per clip on this GameObject when it wakes, then plays them on demand
 * through integer codes. Awake must run before playMusic, playButtonClickSound or
 * stopWalkingSound, because those methods use the sources it creates. Unity runs Awake ahead of
 * any Start in the scene, so callers such as LevelSelection.Start can use it at once. Every play
 * path is gated by StaticVariables.soundsEnabled, while stopping footsteps is not.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour {

	/// <summary>
	/// Clips are assigned in the Inspector, and Awake pairs each one with the same-named private
	/// source below.
	/// </summary>
	public AudioClip TreeClip;
	public AudioClip CarCollisonClip;
	public AudioClip bgMusic;
	public AudioClip HouseCollisionClip;
	public AudioClip ContainerCollisionClip;
	public AudioClip SignBoardClip;
	public AudioClip HydrantsClip;
	public AudioClip TrashCollisionClip;
	public AudioClip buttonClick;
	public AudioClip FenceCollisionClip;
	public AudioClip walkClip;
	public AudioClip runClip;
	public AudioClip BrickWallCollisionClip;
	public AudioClip MailBoxClip;
	public AudioClip MetalFenceClip;
	public AudioClip StreetLightsClip;
	public AudioClip BarrelClip;
	public AudioClip woodenclip;

	private AudioSource 	TreeSource;
	private AudioSource 	CarCollisonSource;
	private AudioSource 	bgMusicAudioSource;
	private AudioSource 	HouseCollisionSource;
	private AudioSource 	ContainerCollisionSource;
	private AudioSource 	SignBoardSource;
	private AudioSource 	HydrantsSource;
	private AudioSource 	TrashCollisionSource;
	private AudioSource 	buttonClickSource;
	private AudioSource 	FenceCollisionSource;
	private AudioSource 	walkSource;
	private AudioSource 	runSource;
	private AudioSource 	MailBoxSource;
	private AudioSource 	BrickWallCollisionSource;
	private AudioSource 	MetalFenceSource;
	private AudioSource 	StreetLightsSource;
	private AudioSource 	BarrelSource;
	private AudioSource 	woodenSource;


	void Start () {
	}
	
	/// <summary>
	/// Adds a fresh AudioSource to this GameObject on every call, so Awake leaves 18 of them here;
	/// the returned component is the only handle kept to each one.
	/// </summary>
	private AudioSource getAudioSource(AudioClip clip,bool loop,bool playAwake, float vol)
	{
		AudioSource newAudio = gameObject.AddComponent<AudioSource>();
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume=vol;
		return newAudio;
	}
	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake ()
	{
		// Background music loops at 0.5 volume; one-shot effects range from 0.1 for walk, run and
		// fence up to 1 for most impacts.
		bgMusicAudioSource = getAudioSource(bgMusic,true,true,0.5f);
		HouseCollisionSource = getAudioSource(HouseCollisionClip, false, false, 1);
		ContainerCollisionSource = getAudioSource(ContainerCollisionClip, false, false, 1);
		SignBoardSource = getAudioSource(SignBoardClip, false, false, 0.3f);
		HydrantsSource = getAudioSource(HydrantsClip, false, false, 1);
		TrashCollisionSource = getAudioSource(TrashCollisionClip, false, false, 0.5f);
		FenceCollisionSource = getAudioSource(FenceCollisionClip, false, false, 0.1f);
		walkSource = getAudioSource(walkClip, false, false, 0.1f);
		MailBoxSource = getAudioSource (MailBoxClip, false, false, 1);
		StreetLightsSource = getAudioSource (StreetLightsClip, false, false, 1);
		runSource = getAudioSource(runClip, false, false, 0.1f);
		BrickWallCollisionSource = getAudioSource(BrickWallCollisionClip, false, false, 0.5f);
		TreeSource = getAudioSource (TreeClip, false, false, 1);
		CarCollisonSource = getAudioSource (CarCollisonClip, false, false, 1);
		MetalFenceSource = getAudioSource (MetalFenceClip, false, false, 1);
		BarrelSource = getAudioSource (BarrelClip, false, false, 1);
		buttonClickSource = getAudioSource (buttonClick, false, false, 1);
		woodenSource = getAudioSource (woodenclip, false, false, 1);
	}
	/// <summary>
	/// Playmusic the specified code.
	/// </summary>
	/// <param name="code">Code.</param>
	//0 house
	//1 container
	//2 trash
	//3 Sign
	//4 hydrants
	//5 fences
	//6 walk
	//7 run
	//8 BrickWall
	//9 Mailbox
	//11 Tree
	//12 Car Collosion
	//13 Metal Fence
	//14 Street Lights
	//15 Barrel
	public void playMusic(int code)
	{
		// With sounds on, each code starts its source. Codes 0, 1, 5, 6, 7, 9, 11 and 12 skip the
		// call while their source is already playing, whereas the rest call Play again, which
		// restarts the clip. Code 16 plays the wooden clip, -1 starts background music, and any
		// other code is ignored.
		if(StaticVariables.soundsEnabled) {
			if (code == 0 && !HouseCollisionSource.isPlaying)
		        		HouseCollisionSource.Play ();
			else if (code == 1 && !ContainerCollisionSource.isPlaying)
				ContainerCollisionSource.Play ();
			else if (code == 3)
				SignBoardSource.Play ();
			else if (code == 4)
				HydrantsSource.Play ();
			else if (code == 2)
				TrashCollisionSource.Play ();
			else if (code == -1)
				bgMusicAudioSource.Play ();
			else if (code == 5) {
				if(!FenceCollisionSource.isPlaying)
				FenceCollisionSource.Play ();
			}
			else if (code == 6) {
				if(!walkSource.isPlaying)
				walkSource.Play ();
			}
			else if (code == 7) {
				if(!runSource.isPlaying)
				runSource.Play ();
			}
			else if (code == 8)
				BrickWallCollisionSource.Play ();
			else if (code == 9 && !MailBoxSource.isPlaying)
                		MailBoxSource.Play ();
            else if (code == 11 && !TreeSource.isPlaying)
                TreeSource.Play();
			else if (code == 12 && !CarCollisonSource.isPlaying)
				CarCollisonSource.Play();
			else if (code == 13)
				MetalFenceSource.Play();
			else if (code == 14) {
				StreetLightsSource.Play();
			}
			else if (code == 15) {
				BarrelSource.Play();
			}
			else if (code == 16)
				woodenSource.Play();
		}
		else
		{
			// With sounds off, only code -2 does anything, stopping background music; every other
			// code, including -1, is dropped.
			if(code == -2)
				bgMusicAudioSource.Stop();
		}
		}

	public void playButtonClickSound()
	{
		// Respects the same sound setting as playMusic.
		if(StaticVariables.soundsEnabled)
			buttonClickSource.Play ();
	}
	public void stopWalkingSound()
	{
		// Halts the fence, walk and run sources regardless of StaticVariables.soundsEnabled, so
		// these can be silenced even after sounds are switched off mid-play.
		FenceCollisionSource.Stop ();
		walkSource.Stop ();
		runSource.Stop ();
	}
}
