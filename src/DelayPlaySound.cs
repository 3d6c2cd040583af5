/*
 * Plays UI sound effects and voice clips, but only when the needed bit flags are set in the
 * profile's sound setting. It also keeps this component's own AudioSource playing or stopped to
 * match a saved music mask. The static methods either fill an AudioSource the caller passes in, or
 * create a temporary child under the UI root that is destroyed when its clip ends. Instances
 * register with dataCache and re-check playback whenever they are enabled or their type changes.
 */
using UnityEngine;

public class DelayPlaySound : MonoBehaviour {
	
	public float delayTime;
	public AudioSource me;
	/// <summary>
	/// Bit flag tested against the saved "music" mask in reset; the default is 2.
	/// </summary>
	private int _type = 2;
	public int type{
		get{
			return _type;
		}
		// Assigning a type re-checks playback at once through reset.
		set{
			_type=value;
			reset();
		}
	}
	
	/// <summary>
	/// Indexed by soundtype in playSound and playSoundNow; index 0 gives an empty name, and any
	/// value past the last entry throws.
	/// </summary>
	private static readonly string[] uiSfxNames = {string.Empty,"ID1","ID2","ID3","ID4","ID5","ID6", "ID7", "ID8", "ID9", "ID10", "ID11", "ID12", "ID13", "ID14", "ID15", "ID16", "ID17", "ID18", "ID19", "ID20"};
	
	void Awake(){
		// Playback is stopped and auto-play turned off so that only reset starts this source,
		// after delayTime.
		me = audio;	
		audio.Stop();
		audio.playOnAwake = false;
		dataCache.Instance.AddAudio(this);
	}
	/// <summary>
	/// Returns null when there is no MainGame, or when checkLang is set under LanguageType 1 and
	/// bit 4 of the sound setting is clear. The new object starts inactive, so nothing plays until
	/// a playSound overload assigns a clip and activates it.
	/// </summary>
	public static AudioSource setSoundObj(Transform transform, bool checkLang = false){
		if(MainGame.instance == null)return null;
		if(checkLang && MainGame.instance.LanguageType == 1)
		{
			if( (Profile.Instance.userExtend.sound & 4) != 4 )
			{
				return null;
			}
		}
		GameObject resourceObject = new GameObject();
		resourceObject.name = "soundobj";
		AudioSource sound = resourceObject.AddComponent<AudioSource>();
		sound.playOnAwake = false;
		Util.AddChild(transform,resourceObject.gameObject.transform);
		sound.gameObject.SetActive(false);
		return sound;
	}
	
	public static void playSound(AudioSource sounditem,int soundtype){
		
		if(!CheckMusicTypeOpen(2)){
			return ;
		}
		
		sounditem.clip=Assets.Load("music/"+uiSfxNames[soundtype],typeof(AudioClip),"music"+uiSfxNames[soundtype]) as AudioClip;
		
		sounditem.gameObject.SetActive(true);
		
		sounditem.Play();
	}
	
	/// <summary>
	/// Each call creates its own throwaway child of the UI root and destroys it once the clip's
	/// length has passed.
	/// </summary>
	public static void playSoundNow(int soundtype){
		
		if(!CheckMusicTypeOpen(2))return ;
		
		AudioSource sounditem = setSoundObj(UIManager.Root.transform,false);
		if(sounditem==null)return ;
		
		sounditem.clip=Assets.Load("music/"+uiSfxNames[soundtype],typeof(AudioClip),"music"+uiSfxNames[soundtype]) as AudioClip;
		
		sounditem.gameObject.SetActive(true);
		
		sounditem.Play();
		Destroy(sounditem.gameObject,sounditem.clip.length);
	}
	
	/// <summary>
	/// With checkLang under LanguageType 1, bit 4 must be set; every other case needs bit 2.
	/// </summary>
	public static bool CheckLangReturn(bool checkLang = false){
		
		if(checkLang)
		{
			if(MainGame.instance.LanguageType == 1)
			{
				if(!CheckMusicTypeOpen(4)) return false;
			}
			else
			{
				if(!CheckMusicTypeOpen(2)) return false;
			}
		}
		else
		{
			if(!CheckMusicTypeOpen(2)) return false;
		}
		
		return true;
	}
	
	public static void playSound(AudioSource sounditem,string vName, bool checkLang = false){
		if(!CheckLangReturn(checkLang)) return;
		
		sounditem.clip=Assets.Load("Local/voice/"+vName,typeof(AudioClip),"music"+vName) as AudioClip;
		
		sounditem.gameObject.SetActive(true);
		
		sounditem.Play();
	}
	
	public static void playSoundNow(string vName, bool checkLang = false){
	
		if(!CheckLangReturn(checkLang))return ;
		
		AudioSource sounditem = setSoundObj(UIManager.Root.transform,false);
		if(sounditem==null)return ;
		
		sounditem.clip=Assets.Load("Local/voice/"+vName,typeof(AudioClip),"music"+vName) as AudioClip;
		
		sounditem.gameObject.SetActive(true);
		
		sounditem.Play();
		// The lifetime is scaled by Time.timeScale: a 2 s clip at timeScale 0.5 is destroyed after
		// 1 s.
		Destroy(sounditem.gameObject,sounditem.clip.length*Time.timeScale);
	}

	void OnDestroy()
	{
		dataCache.Instance.DelAudio(this);
		me = null;
	}

	void OnDisable ()
	{
        // Stopping here pairs with OnEnable calling reset, so re-enabling starts again after
        // delayTime.
        audio.Stop();
	}
	
	void OnEnable()
	{
		reset();
	}

	/// <summary>
	/// 获取音乐类型，如果对应类型打开，则为true
	/// </summary>
	/// <param name="type">音乐类型位标志</param>
	/// <returns></returns>
	public static bool CheckMusicTypeOpen(int type)
	{
        // True only when every bit of type is set: sound 6 with type 4 gives 6&4=4, true; sound 2
        // gives 0, false.
        return (Profile.Instance.userExtend.sound & type) == type;
	}
	
	public static bool CheckMusicTypeOpen(int count,int type)
	{
		return (count & type) == type;
	}

	public void reset()
	{
		// Without a saved "music" key the sound always plays. Otherwise it plays only if
		// this.type's bits are in the mask, and is stopped if they are not. The isPlaying checks
		// keep repeated calls from restarting it.
		if(PlayerPrefs.HasKey("music")){
			
			int musicType = PlayerPrefs.GetInt("music");
			
			if( CheckMusicTypeOpen( musicType, this.type ) ) {
				if(!audio.isPlaying){
					audio.PlayDelayed(delayTime);	
				}
			}else{
				if(audio.isPlaying){
					audio.Stop();
				}
			}
			
		}else{
			
			if(!audio.isPlaying){
				audio.PlayDelayed(delayTime);	
			}
		}
	}
}
