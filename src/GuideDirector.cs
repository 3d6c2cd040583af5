/*
 * Scripts a tutorial battle. Start builds name-keyed dictionaries of attackers and defenders from
 * the map, doubles attacker attack speed and subscribes to the actors stop and start events.
 * Update counts time, and every 0.4 seconds UpdatePower charges certain characters' power. Until
 * step 701, the battle either jumps to guide 701 once the map's hit count reaches 5, or passes the
 * first character with 1000 power to PlayPlot, which starts that character's guide step.
 * PlayCameraEffect runs camera tweens for steps 503 and 751 and moves the guide on.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuideDirector : MonoBehaviour {

	public static GuideDirector	instace;
	public Dictionary<string,player>	AttackDict;
	public Dictionary<string,player>	HitDict;
	private map	_map;
	public GameObject	terrain;

	public float timeLine;

	public GameObject HeroButton;
	public player hero;
	public map m;
	public bool skill1Casted;
	public bool skill2Casted;
	public bool skill3Casted;

	/// <summary>
	/// Looked up from the object named terrain on first access, so that object must exist by then.
	/// </summary>
	public map mMap{
		get{
			if(_map == null){
				terrain = GameObject.Find("terrain");
				_map = terrain.GetComponent<map>();
			}

			return _map;
			
		}

	}

	// Use this for initialization
	void Start () {
		GuideDirector.instace = this;
		// The dictionaries are built here first, because the attack speed loop below reads
		// AttackDict.
		GenerateDict ();
		timeLine = 0f;
		m = gameObject.GetComponent<map> ();
		UIEventCenter.AddEventListener("actors_stop",setStop);

		UIEventCenter.AddEventListener("actors_start",setStart);
		foreach(var sp in AttackDict)
		{
			sp.Value.attackspeed *= 2f;
		}
	}

	public void setStop(GameObject go)
	{
		isPauseActor = true;
	}

	public void setStart(GameObject go)
	{
		isPauseActor = false;

	}

	// Update is called once per frame
	void Update () {

		// Time is added only while a director instance is registered.
		if (GuideDirector.instace != null) {
			timeLine += Time.deltaTime;
		}


		// The whole accumulated time is passed in, and only 0.4 is removed per frame. For example,
		// 0.45 charges with t=0.45 and leaves 0.05 for the next frame.
		if (timeLine > 0.4f) {
			UpdatePower (timeLine);
			timeLine -= 0.4f;
		}


		 
		// Setting newstep to 800 first stops both branches from running again after the hit count
		// reaches 5.
		if (m != null && m.hitCount >= 5 && Profile.Instance.userExtend.newstep < 701) {
			Profile.Instance.userExtend.newstep = 800;
			StartCoroutine(GuideManager.PlayGuideStep (701, 0.5f));
			
		} else if (Profile.Instance.userExtend.newstep < 701) {
			PlayPlot(PickReadyPlayer());
		}
	
	}

	void UpdatePower(float t)
	{
		// There is no power gain while actors are paused by the guide overlay, or from step 701
		// on.
		if (isPauseActor)
			return;
		
		if (Profile.Instance.userExtend.newstep >= 701)
		{
			return;
		}

		if(HitDict != null && HitDict.ContainsKey("machao"))
		{
			// The rate is 800 power per second, so machao reaches 1000 after about 1.25 seconds of
			// ticks. At 0.2 and 0.1, zhouyu and zhangjiao take about 5 and 10 seconds. Each
			// character stops charging once its skill flag is set.
			if(!skill1Casted)
			   HitDict["machao"].power +=(int)(1000f*t*0.8f);


			print(HitDict["machao"].power + "____"+t);
		}

		if(AttackDict.ContainsKey("zhangjiao"))
		{
			if(!skill3Casted)
			  AttackDict["zhangjiao"].power +=(int)(1000f*t*0.1f);
		}

		if(HitDict != null){
			print(skill2Casted);
			if(!skill2Casted)
			  HitDict["zhouyu"].power +=(int)(1000f * t *0.2f);
		}
	}

	void PlayPlot(KeyValuePair<string , player > sp)
	{

		// A null key is the empty pair that PickReadyPlayer returns when no one has 1000 power.
		if (sp.Key == null)
			return;

		// For an attacker, its button is found in the fight UI's hero list. Anyone else is stored
		// as the hero used by playSkill.
		if (AttackDict.ContainsKey(sp.Key))
		{
			int index = fightUI.instance.heroList.GetDataIndex(sp.Value);
			HeroButton = fightUI.instance.heroList.GetItem(index);

		}
		else
		{
			hero = sp.Value;
		}

		

		// Each character fires only while newstep is below its own threshold. machao and zhouyu
		// only set the flag that stops their power gain.
		if (sp.Key == "machao" && Profile.Instance.userExtend.newstep < 151) {

			skill1Casted = true;

		} else if (sp.Key == "yanliang" && Profile.Instance.userExtend.newstep < 201) {
			GuideManager.setActiveObject(HeroButton);
			GuideManager.StartGuide(201);
		} else if (sp.Key == "dongzhuo" && Profile.Instance.userExtend.newstep < 251) {
			GuideManager.StartGuide(251);
		} else if (sp.Key == "zhangjiao" && Profile.Instance.userExtend.newstep < 301) {
			GuideManager.StartGuide(301);
			skill3Casted =  true;
			KillAllEnemy();
		} else if (sp.Key == "zhouyu" && Profile.Instance.userExtend.newstep < 351) {

			skill2Casted = true;

		} else if (sp.Key == "sunce" && Profile.Instance.userExtend.newstep < 401) {
			GuideManager.StartGuide(401);
		} else if (sp.Key == "diaochan" && Profile.Instance.userExtend.newstep < 451) {
			GuideManager.StartGuide(451);
		} else if (sp.Key == "zhugong" && Profile.Instance.userExtend.newstep < 501) {
			GuideManager.StartGuide(501);
			KillAllEnemy();
		}
		
	}


	/// <summary>
	/// Defenders are checked before attackers. The first one with at least 1000 power wins, in
	/// dictionary enumeration order.
	/// </summary>
	KeyValuePair<string, player>	PickReadyPlayer()
	{
		foreach(var sp in HitDict)
		{
			if(sp.Value.power >= 1000)
			{
				return sp;
			}
		}
		
		foreach(var sp in AttackDict)
		{
			if(sp.Value.power >= 1000)
			{
				return sp;
			}
		}

		return new KeyValuePair<string, player>();
	}

	void AnemyCalm()
	{
		foreach(var sp in HitDict)
		{
			sp.Value.power = 0;
		}
	}

	void EnragePlayer()
	{
		// Shifts attacker power according to the step. At step 250, yanliang loses 5, zhangjiao
		// gains 50 and genban loses 10.
		int step = Profile.Instance.userExtend.newstep;
		if (step < 210) {
			AttackDict["yanliang"].power += 50;
		} else {
			
			AttackDict["yanliang"].power -= 5;

			if (step < 310) {
				AttackDict["zhangjiao"].power += 50;
			} else {
				AttackDict["zhangjiao"].power -= 5;

				if(step < 410)
				{
					AttackDict["huatuo"].power += 25;
				}

			}
		}
		AttackDict["genban"].power -= 10;
	}
	
	public void GenerateDict()
	{
		print ("GenerateDict    +================");
		AttackDict = new Dictionary<string, player> ();
		foreach (GameObject attack in mMap.attackList) {
			
			player p = attack.GetComponent<player>();

			// Keeps the name up to the last '(', so 'yanliang(Clone)' becomes 'yanliang'. A name
			// with no '(' throws.
			string name = attack.name.Substring(0 , attack.name.LastIndexOf("("));


			// Any of these three names is stored as the key zhugong, and the real name is saved in
			// the profile; the next check does the same for genban.
			if(name == "liubei" ||name == "sunquan" ||name == "caocao")
			{
				Profile.Instance.zhugong = name;
				name = "zhugong";
			}

			if(name == "xuhuang" ||name == "guanfeng" ||name == "sunshangxiang")
			{
				Profile.Instance.genban = name;
				name = "genban";
			}

			// Add throws if two attackers reduce to the same key.
			AttackDict.Add(name,p);

		}

		if (AttackDict.ContainsKey("yanliang"))
		{
			AttackDict["yanliang"].maxLife = 2470f;
			AttackDict["yanliang"].life = 2470f;
		}

		if (AttackDict.ContainsKey("zhugong"))
		{
			AttackDict["zhugong"].maxLife = 1235f;
			AttackDict["zhugong"].life = 1235f;
		}

		HitDict = new Dictionary<string, player> ();
		foreach (GameObject hit in mMap.hitList) {
			
			player p = hit.GetComponent<player>();

			string name = hit.name.Substring(0 , hit.name.LastIndexOf("("));
			
			HitDict.Add(name,p);
			
		}
	}

	/// <summary>
	/// v runs from -1 to 1. At v=0 the camera sits at (x, 5+y) of the zhugong with orthographic
	/// size 3, and at v=±1 it is at the origin with size 11. The effect zooms in on the zhugong and
	/// back out.
	/// </summary>
	void OnUpdate(float v)
	{
		player p = AttackDict["zhugong"];
		Vector3 pos = p.transform.localPosition;
		float dx = pos.x - pos.x * Mathf.Abs(v);
		float	dy = 5f + pos.y - (5f + pos.y)*Mathf.Abs(v);
		float dz = 3f + 8 * Mathf.Abs (v);
		BattleMain.Instance.mCamera.transform.localPosition = new Vector3 (dx,	dy, 0);
		BattleMain.Instance.mCamera.GetComponent<Camera> ().orthographicSize = dz;
	}

	void OnComplete()
	{
		GuideManager.StartGuide (701);

	}

	public Vector3 t;
	public Quaternion q;
	

	public bool isPauseActor;

	public GameObject mCam;
	/// <summary>
	/// Shakes the saved camera pose: position moves up to 0.1 units, and each rotation component
	/// moves by up to ±0.012.
	/// </summary>
	void update751()
	{
		mCam.transform.position = t + Random.insideUnitSphere * 0.1f;
		
		mCam.transform.rotation = new Quaternion(q.x + Random.Range(-0.1f, 0.1f) * 0.12f,
		                                         q.y + Random.Range(-0.1f, 0.1f) * 0.12f,
		                                         q.z + Random.Range(-0.1f, 0.1f) * 0.12f,
		                                         q.w + Random.Range(-0.1f, 0.1f) * 0.12f);
	}

	/// <summary>
	/// Restores the time scale from the fight UI's speed mode, or to 1 without one, then puts the
	/// camera back to its saved pose before starting guide 801.
	/// </summary>
	void complete751()
	{

		if (fightUI.instance != null) {
			Time.timeScale = fightUI.instance.SpeedMode;
		}else {
			Time.timeScale = 1;
		}

		mCam.transform.position = t;
		mCam.transform.rotation = q;
		
		GuideManager.StartGuide (801);
	}

	public void PlayCameraEffect(GuideData gd)
	{

		
		switch(gd.id){

		case 503:
			
			iTween.ValueTo(gameObject,iTween.Hash("from",-1f,"to",1f,"time",5f,"onupdate","OnUpdate","oncomplete","OnComplete",
                    "easyType", iTween.EaseType.easeInOutBack));

			break;
		case 751:
			// The battle freezes at time scale 0, but the tween ignores the time scale, so the
			// shake still plays.
			Time.timeScale = 0f;
			mCam = GameObject.Find("Main Camera");
			
			t = mCam.transform.position ;
			q = mCam.transform.rotation ;
			iTween.ValueTo(gameObject,iTween.Hash("from",-1f,"to",1f,"time",3f,"onupdate","update751","oncomplete","complete751","ignoretimescale",true));
			
			break;
		default:
			break;
		}

		// The next guide starts at once, without waiting for either tween to finish.
		GuideManager.StartNextGuide ();


	}

	public void KillAllHero()
	{
		foreach(var sp in AttackDict)
		{
			sp.Value.life = 0f;
			sp.Value.status = 4;
		}
	}

	public void KillAllEnemy()
	{
		// Throws KeyNotFoundException if no attacker is keyed zhangjiao.
		AttackDict["zhangjiao"].powerall = 2464f;
	}

	public void playSkill()
	{
		int	step = Profile.Instance.userExtend.newstep;
		if(hero == null || step > 600)
		{	
			return ;
		}
		
		// Only the exact steps 151, 251, 351 and 451 reach the skill call; any other step returns.
		switch(step){
		case 151: 
			break;
		case 251:
			break;
		case 351:
			break;
		case 451:
			break;
		default:
			return;
		}
		hero.playSkill(hero.activeSkill,hero.m.attackList,false,false,false,0);
	}

	public void OnDestroy()
	{
		// Clears the static reference, so the next director's Start registers its own.
		instace = null;
		AttackDict.Clear();
		HitDict.Clear();
		hero = null;
		_map = null;
		terrain = null;
	}



}
