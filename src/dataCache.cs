/*
 * Holds shared battle and client state behind a lazily created singleton: a pool of inactive
 * effect objects, a reference-counted full-screen dimming mask, capped chat histories, registered
 * sounds, and battle record and playback strings and counters. loadFightObj takes effects from the
 * pool or instantiates them. DestroyFightObj returns them to the pool unless the battle is over or
 * they carry trails. fightObjClear empties the pool, resets report state through ReportClean and
 * marks the battle over. ChatOnData routes incoming messages by channel number, either into the
 * chat lists or into profile, union, recharge, activity and mine updates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class dataCache
{
	private static dataCache msInstance;

	/// <summary>
	/// Buff effect lists keyed by an arbitrary object; this class only ever clears them, in
	/// fightObjClear.
	/// </summary>
	public Dictionary<object, List<SkillBuffEffectInfoData>> buffEffect;

	/// <summary>
	/// Pool of inactive effect objects, each named "&lt;path&gt;__&lt;scale&gt;" so loadFightObj
	/// can match them by name; filled by loadFightObjToCache and DestroyFightObj, emptied by
	/// fightObjClear.
	/// </summary>
	public List<GameObject> fightObjCache;

	public int fightCount;

	/// <summary>
	/// Report values by id; ReportAdd throws on a duplicate id and ReportFind answers -1 for a
	/// missing one.
	/// </summary>
	public Dictionary<int, int> RecordReport = new Dictionary<int, int>();

	public int nowCacheCount;

	/// <summary>
	/// Chat history for channel 1 in ChatOnData; this list and the two below, for channels 2 and 3,
	/// are each trimmed to at most 21 messages.
	/// </summary>
	public List<MsgBody> msgListWorld = new List<MsgBody>();

	public List<MsgBody> msgListUnion = new List<MsgBody>();

	public List<MsgBody> msgListUser = new List<MsgBody>();

	/// <summary>
	/// Sounds registered through AddAudio; setMute plays or pauses each of them.
	/// </summary>
	public List<DelayPlaySound> audioList;

	public string fightString = string.Empty;

	public bool isDemo;

	public string fightReport = string.Empty;

	public string skillActionReport = string.Empty;

	public string hitReport = string.Empty;

	public bool isRecordReport;

	public bool isPlaybackReport;

	public SpriteRenderer MaskLayer;

	/// <summary>
	/// Number of openMask calls not yet matched by closeMask; the mask hides only when closeMask
	/// brings this back to zero.
	/// </summary>
	public int MaskCount;

	public GameObject PosTarget;

	public GameObject loginMusic;

	/// <summary>
	/// When true, DestroyFightObj destroys effects instead of pooling them; set by fightObjClear
	/// and cleared by the next loadFightObj.
	/// </summary>
	public bool isOver;

	public int fightCount1;

	public bool initComplete;

	public bool isPlaybackReport1;

	public string fightCountRecord = string.Empty;

	public string changeSpeedRecord = string.Empty;

	public string hitRecord = string.Empty;

	public string skillActionRecord = string.Empty;

	/// <summary>
	/// Per hero and group counters used by getFightCount; emptied by ReportClean.
	/// </summary>
	public List<PlaybackStruct> playbackstructs = new List<PlaybackStruct>();

	public int skillfxCount;

	public float chatTime;

	public static dataCache Instance
	{
		get
		{
			// Builds the singleton on first use: an anchor object, the buff, pool and audio
			// collections, and the hidden mask. A scene object named "_DontDestory" must already
			// exist, since GameObject.Find returns null otherwise and the parent assignment
			// throws.
			if (msInstance == null)
			{
				msInstance = new dataCache();
				msInstance.PosTarget = new GameObject();
				msInstance.PosTarget.name = "dataCache";
				msInstance.PosTarget.transform.parent = GameObject.Find("_DontDestory").transform;
				msInstance.buffEffect = new Dictionary<object, List<SkillBuffEffectInfoData>>();
				msInstance.fightObjCache = new List<GameObject>();
				msInstance.audioList = new List<DelayPlaySound>();
				msInstance.createMask();
			}
			return msInstance;
		}
	}

	public void closeLoginMusic()
	{
		// Destroying and then nulling the reference makes repeated calls do nothing.
		if (this.loginMusic != null)
		{
			UnityEngine.Object.Destroy(this.loginMusic);
			this.loginMusic = null;
		}
	}

	/// <summary>
	/// Builds a hidden full-screen dimmer: a SpriteRenderer showing a 1x1 texture in 90% opaque
	/// black, drawn with the default sprite shader and parked under "_DontDestory" at local z 1.
	/// </summary>
	public void createMask()
	{
		GameObject gameObject = new GameObject();
		this.MaskLayer = gameObject.AddComponent<SpriteRenderer>();
		this.MaskLayer.name = "spt";
		Texture2D texture2D = new Texture2D(1, 1);
		Color color = new Color(0f, 0f, 0f, 0.9f);
		for (int i = 0; i < Screen.width; i++)
		{
			for (int j = 0; j < Screen.height; j++)
			{
				texture2D.SetPixel(i, j, color);
			}
		}
		// Apply uploads the pixel changes to the GPU; without it the sprite would not show the
		// black color.
		texture2D.Apply();
		this.MaskLayer.sprite = Sprite.Create(texture2D, new Rect(0f, 0f, (float)texture2D.width, (float)texture2D.height), new Vector2(0.5f, 0.5f));
		this.MaskLayer.sprite.name = "mask";
		this.MaskLayer.material = new Material(Shader.Find("Sprites/Default"));
		this.MaskLayer.material.name = "Sprites-Default";
		gameObject.transform.parent = GameObject.Find("_DontDestory").transform;
		gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		gameObject.transform.localPosition = new Vector3(0f, 0f, 1f);
		// Starts hidden; openMask shows it.
		gameObject.SetActive(false);
	}

	public void openMask(Camera cam)
	{
		// The count rises even when the mask is already visible, so every openMask needs a
		// matching closeMask.
		this.MaskCount++;
		if (this.MaskLayer == null)
		{
			this.createMask();
		}
		// The texture is 1x1, so these ratios equal the screen size in pixels; the integer
		// division happens before the conversion to float. Multiplied by the camera's orthographic
		// size, a 1280x720 screen with size 5 gives a scale of 6400x3600.
		float num = Screen.width / this.MaskLayer.sprite.texture.width;
		float scaleY = Screen.height / this.MaskLayer.sprite.texture.height;
		this.MaskLayer.transform.localScale = new Vector3(num, scaleY, 1f) * cam.orthographicSize;
		this.MaskLayer.gameObject.SetActive(true);
	}

	public void closeMask()
	{
		// Example: open, open, close leaves the count at 1 and the mask visible; the next close
		// reaches 0, hides the mask and dispatches "actors_close_mask". Extra closes are clamped
		// back to 0.
		this.MaskCount--;
		if (this.MaskLayer == null)
		{
			return;
		}
		if (this.MaskCount <= 0)
		{
			this.MaskCount = 0;
			this.MaskLayer.gameObject.SetActive(false);
			UIEventCenter.DispatchEvent("actors_close_mask", null);
		}
	}

	/// <summary>
	/// Resets the count and hides the mask without dispatching the close event; fightObjClear uses
	/// this.
	/// </summary>
	public void closeMaskForce()
	{
		this.MaskCount = 0;
		if (this.MaskLayer == null)
		{
			return;
		}
		this.MaskLayer.gameObject.SetActive(false);
	}

	/// <summary>
	/// Dispatches on msg.mChannel; channels outside 1 to 9 are ignored.
	/// </summary>
	public void ChatOnData(MsgBody msg)
	{
		if (msg.mChannel == 1)
		{
			// The trim happens before the add, so at 21 messages the oldest is dropped and the
			// list returns to 21.
			if (this.msgListWorld.Count > 20)
			{
				this.msgListWorld.RemoveAt(0);
			}
			this.msgListWorld.Add(msg);
			if (ChatUI.instance != null)
			{
				ChatUI.instance.onData(msg.mChannel);
			}
		}
		else if (msg.mChannel == 2)
		{
			if (this.msgListUnion.Count > 20)
			{
				this.msgListUnion.RemoveAt(0);
			}
			this.msgListUnion.Add(msg);
			if (ChatUI.instance != null)
			{
				ChatUI.instance.onData(msg.mChannel);
			}
		}
		else if (msg.mChannel == 3)
		{
			if (this.msgListUser.Count > 20)
			{
				this.msgListUser.RemoveAt(0);
			}
			this.msgListUser.Add(msg);
			if (ChatUI.instance != null)
			{
				ChatUI.instance.onData(msg.mChannel);
			}
		}
		else if (msg.mChannel == 4)
		{
			// Channel 4 carries an underscore-separated status update: diamond, gold, energy,
			// energyUgt, vipExp, vipLevel, then optionally exp and level. With fewer than six
			// fields or no profile user, the whole message is dropped; a single field that fails
			// to parse is skipped on its own.
			string[] array = msg.mContent.Split(new char[]
			{
				'_'
			});
			if (array.Length >= 6 && Profile.Instance != null && Profile.Instance.user != null)
			{
				int value;
				if (int.TryParse(array[0], out value))
				{
					// The first four values are clamped at zero, so "-5" stores 0; vip, exp and
					// level values are stored as received.
					Profile.Instance.user.diamond = Mathf.Max(0, value);
				}
				if (int.TryParse(array[1], out value))
				{
					Profile.Instance.user.gold = Mathf.Max(0, value);
				}
				if (int.TryParse(array[2], out value))
				{
					Profile.Instance.user.energy = Mathf.Max(0, value);
				}
				if (int.TryParse(array[3], out value))
				{
					Profile.Instance.user.energyUgt = Mathf.Max(0, value);
				}
				if (int.TryParse(array[4], out value))
				{
					Profile.Instance.user.vipExp = value;
				}
				if (int.TryParse(array[5], out value))
				{
					Profile.Instance.user.vipLevel = value;
				}
				if (array.Length >= 7 && int.TryParse(array[6], out value))
				{
					Profile.Instance.user.exp = value;
				}
				if (array.Length >= 8 && int.TryParse(array[7], out value))
				{
					Profile.Instance.user.level = value;
				}
				Profile.Instance.refreshBattleNum(null);
				Profile.Instance.user.RefreshUserInfo();
				if (MainUI.instance != null)
				{
					MainUI.instance.refreshEnergy();
				}
			}
		}
		else if (msg.mChannel == 5)
		{
			// Channel 5 sets the union id. Null content leaves num at 0 and leaves union channel
			// 2. Non-numeric content is ignored. A nonzero id re-registers channel 2 under
			// "Union_<serverId>_<unionId>".
			int num = 0;
			if (msg.mContent != null && !int.TryParse(msg.mContent, out num))
			{
				return;
			}
			if (num == 0)
			{
				ChatClient.Instance.delChannle(2);
			}
			else
			{
				if (ChatClient.Instance.channelList.ContainsKey(2))
				{
					ChatClient.Instance.channelList.Remove(2);
				}
				Profile.Instance.user.unionId = num;
				ChatClient.Instance.addChannle(2, string.Concat(new object[]
				{
					"Union_",
					Profile.Instance.user.serverId,
					"_",
					Profile.Instance.user.unionId
				}));
			}
			// The chat client is closed after either branch, including the leave case.
			ChatClient.Instance.Close();
		}
		else if (msg.mChannel == 6)
		{
			// Null content sets remind flag 0; unparseable content is ignored.
			int type = 0;
			if (msg.mContent != null && !int.TryParse(msg.mContent, out type))
			{
				return;
			}
			if (Profile.Instance != null && Profile.Instance.userExtend != null)
			{
				Profile.Instance.userExtend.setRemindFlag(type, 1);
			}
		}
		else if (msg.mChannel == 7)
		{
			// Channel 7 reports a recharge as amount_diamond_vipExp_vipLevel. Only the amount is
			// read without a length check, and an unparseable amount counts as 0.
			string[] rechargeParts = msg.mContent.Split(new char[]
			{
				'_'
			});
			int rechargeAmount = 0;
			int parsedAmount = 0;
			if (int.TryParse(rechargeParts[0], out parsedAmount))
			{
				rechargeAmount = parsedAmount;
			}
			int diamond = 0;
			if (rechargeParts.Length > 1 && int.TryParse(rechargeParts[1], out diamond))
			{
				Profile.Instance.user.diamond = diamond;
			}
			int vipExp = 0;
			if (rechargeParts.Length > 2 && int.TryParse(rechargeParts[2], out vipExp))
			{
				Profile.Instance.user.vipExp = vipExp;
			}
			int vipLevel = 0;
			if (rechargeParts.Length > 3 && int.TryParse(rechargeParts[3], out vipLevel))
			{
				Profile.Instance.user.vipLevel = vipLevel;
			}
			Profile.Instance.user.RefreshUserInfo();
			RechargeActivityData rechargeActivityData = null;
			RechargeActivityData rechargeActivityData2 = null;
			RechargeActivityData rechargeActivityData3 = null;
			RechargeActivityData rechargeActivityData4 = null;
			// Adds the amount to every activity record of type 3, 5, 8 or 9. The last record seen
			// for each type is remembered, so that any type missing from the list can be created
			// below with the amount as its starting total.
			using (List<RechargeActivityData>.Enumerator enumerator = Profile.Instance.rechargeActivity.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					RechargeActivityData current = enumerator.Current;
					if (current.type == 3)
					{
						current.totalNum += rechargeAmount;
						rechargeActivityData = current;
					}
					if (current.type == 5)
					{
						current.totalNum += rechargeAmount;
						rechargeActivityData2 = current;
					}
					if (current.type == 8)
					{
						current.totalNum += rechargeAmount;
						rechargeActivityData3 = current;
					}
					if (current.type == 9)
					{
						current.totalNum += rechargeAmount;
						rechargeActivityData4 = current;
					}
				}
			}
			if (rechargeActivityData == null)
			{
				rechargeActivityData = new RechargeActivityData();
				rechargeActivityData.type = 3;
				rechargeActivityData.rewardId = string.Empty;
				rechargeActivityData.totalNum = rechargeAmount;
				Profile.Instance.rechargeActivity.Add(rechargeActivityData);
			}
			if (rechargeActivityData2 == null)
			{
				rechargeActivityData2 = new RechargeActivityData();
				rechargeActivityData2.type = 5;
				rechargeActivityData2.rewardId = string.Empty;
				rechargeActivityData2.totalNum = rechargeAmount;
				Profile.Instance.rechargeActivity.Add(rechargeActivityData2);
			}
			if (rechargeActivityData3 == null)
			{
				rechargeActivityData3 = new RechargeActivityData();
				rechargeActivityData3.type = 8;
				rechargeActivityData3.rewardId = string.Empty;
				rechargeActivityData3.totalNum = rechargeAmount;
				Profile.Instance.rechargeActivity.Add(rechargeActivityData3);
			}
			if (rechargeActivityData4 == null)
			{
				rechargeActivityData4 = new RechargeActivityData();
				rechargeActivityData4.type = 9;
				rechargeActivityData4.rewardId = string.Empty;
				rechargeActivityData4.totalNum = rechargeAmount;
				Profile.Instance.rechargeActivity.Add(rechargeActivityData4);
			}
			// For entrance 1 with language type 3, 30 month-card times are granted whenever the
			// running mCardRechargeAmount is at or above 300 after this recharge: 200 then 150
			// grants on the second message. Other language types grant 30 on every entrance-1
			// recharge.
			if (MainGame.instance.rechargeEntrance == 1)
			{
				if (MainGame.instance.LanguageType == 3)
				{
					Profile.Instance.user.mCardRechargeAmount += rechargeAmount;
					if (Profile.Instance.user.mCardRechargeAmount >= 300)
					{
						Profile.Instance.userExtend.monthCardTimes += 30;
					}
					Profile.Instance.updateMissions(21, 0, 1);
					if (RechargeForCHT.Instance != null)
					{
						RechargeForCHT.Instance.refresh();
					}
				}
				else
				{
					Profile.Instance.userExtend.monthCardTimes += 30;
					Profile.Instance.updateMissions(21, 0, 1);
				}
			}
			if (MainGame.instance.rechargeEntrance == 0 && RechargeForCHT.Instance != null)
			{
				RechargeForCHT.Instance.refresh();
			}
			if (VIPPanel.Instance != null)
			{
				// Appends the open VIP panel's charge amount to the comma-separated recharge
				// record before refreshing the panel.
				Profile.Instance.userExtend.rechargeRecords = Profile.Instance.userExtend.rechargeRecords + "," + VIPPanel.Instance.chargeData.num.ToString();
				VIPPanel.Instance.refresh();
			}
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("vipTips4"));
		}
		else if (msg.mChannel == 8)
		{
			// Channel 8 reacts only to the exact text "RpcActivitygetall", by sending that
			// request.
			string mContent = msg.mContent;
			if (mContent == "RpcActivitygetall")
			{
				new RpcActivitygetall().GetRequest();
			}
		}
		else if (msg.mChannel == 9 && Profile.Instance.mineSites.Count > 0)
		{
			// Channel 9 updates one mine from mineId_userId_startTime_text, and is skipped when no
			// mine sites are loaded. An unknown mine or an unparseable user or time leaves the
			// mine unchanged.
			string[] mineParts = msg.mContent.Split(new char[]
			{
				'_'
			});
			int mineId;
			if (mineParts.Length < 4 || !int.TryParse(mineParts[0], out mineId))
			{
				return;
			}
			MineData mineById = Profile.Instance.getMineById(mineId);
			int mineUserId;
			int startTime;
			if (mineById != null && int.TryParse(mineParts[1], out mineUserId) && int.TryParse(mineParts[2], out startTime))
			{
				mineById.mineUserId = mineUserId;
				mineById.startTime = startTime;
				// Dashes in the fourth field become commas, so "3-7" is stored as "3,7".
				mineById.hero = mineParts[3].Replace("-", ",");
				if (MinePanel.instance != null)
				{
					MinePanel.instance.refresh();
					MinePanel.instance.RefreshMyRender();
				}
			}
		}
	}

	public void AddAudio(DelayPlaySound o)
	{
		this.audioList.Add(o);
	}

	public void DelAudio(DelayPlaySound o)
	{
		this.audioList.Remove(o);
	}

	/// <summary>
	/// Creates a looping AudioSource with the loaded clip, stopped at once, plus a DelayPlaySound
	/// of type 1; this method does not add it to audioList.
	/// </summary>
	public GameObject generMusicObj(string url, string name, int type)
	{
		GameObject gameObject = new GameObject();
		gameObject.name = name;
		AudioSource audioSource = gameObject.AddComponent<AudioSource>();
		audioSource.clip = (Assets.Load(url, typeof(AudioClip), name) as AudioClip);
		audioSource.loop = true;
		audioSource.playOnAwake = true;
		audioSource.Stop();
		DelayPlaySound delayPlaySound = gameObject.AddComponent<DelayPlaySound>();
		delayPlaySound.type = 1;
		return gameObject;
	}

	public void setMute(int t)
	{
		// Persists t under the "music" preference, then plays or pauses each registered sound
		// depending on whether CheckMusicTypeOpen accepts t for that sound's type.
		PlayerPrefs.SetInt("music", t);
		PlayerPrefs.Save();
		using (List<DelayPlaySound>.Enumerator enumerator = this.audioList.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				DelayPlaySound current = enumerator.Current;
				if (DelayPlaySound.CheckMusicTypeOpen(t, current.type))
				{
					current.me.Play();
				}
				else
				{
					current.me.Pause();
				}
			}
		}
	}

	/// <summary>
	/// Finds the entry for the hero and group, then increments and returns its fight or buff
	/// counter. A first call creates the entry instead: a fight call returns 0 and sets the buff
	/// counter to 999, while a buff call returns 1000 and sets the fight counter to -1.
	/// </summary>
	public int getFightCount(int heroid, int group, bool isBuff = false)
	{
		int i;
		for (i = 0; i < this.playbackstructs.Count; i++)
		{
			if (this.playbackstructs[i].heroid == heroid && this.playbackstructs[i].group == group)
			{
				PlaybackStruct playbackStruct = this.playbackstructs[i];
				if (!isBuff)
				{
					playbackStruct.fightCount++;
					return playbackStruct.fightCount;
				}
				playbackStruct.buffCount++;
				return playbackStruct.buffCount;
			}
		}
		if (i == this.playbackstructs.Count)
		{
			PlaybackStruct newPlaybackStruct = new PlaybackStruct();
			newPlaybackStruct.heroid = heroid;
			newPlaybackStruct.group = group;
			if (!isBuff)
			{
				newPlaybackStruct.fightCount = 0;
				newPlaybackStruct.buffCount = 999;
			}
			else
			{
				newPlaybackStruct.fightCount = -1;
				newPlaybackStruct.buffCount = 1000;
			}
			this.playbackstructs.Add(newPlaybackStruct);
			return (!isBuff) ? newPlaybackStruct.fightCount : newPlaybackStruct.buffCount;
		}
		return 0;
	}

	/// <summary>
	/// Ends a battle: destroys every pooled effect, resets report state, unloads unused assets, and
	/// sets isOver so that effects released afterwards are destroyed rather than pooled.
	/// </summary>
	public void fightObjClear()
	{
		using (List<GameObject>.Enumerator enumerator = this.fightObjCache.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				GameObject current = enumerator.Current;
				UnityEngine.Object.Destroy(current);
			}
		}
		this.fightObjCache.Clear();
		this.ReportClean();
		Resources.UnloadUnusedAssets();
		this.nowCacheCount = 0;
		this.isOver = true;
		this.buffEffect.Clear();
		this.closeMaskForce();
	}

	/// <summary>
	/// Destroys the playback manager's object only while a playback or recording is flagged, then
	/// resets the report and record counters, flags and strings and clears battleSkills and
	/// playbackstructs.
	/// </summary>
	public void ReportClean()
	{
		if (dataCache.Instance.isPlaybackReport1 || dataCache.Instance.isRecordReport)
		{
			if (PlaybackManager.instance != null)
			{
				UnityEngine.Object.Destroy(PlaybackManager.instance.gameObject);
			}
		}
		this.fightCount = 0;
		this.RecordReport.Clear();
		this.isRecordReport = false;
		this.isPlaybackReport = false;
		this.fightCount1 = 0;
		this.fightString = string.Empty;
		this.initComplete = false;
		this.isPlaybackReport1 = false;
		this.fightReport = string.Empty;
		this.hitRecord = string.Empty;
		this.skillActionRecord = string.Empty;
		this.skillActionReport = string.Empty;
		this.hitReport = string.Empty;
		BattleMain.Instance.battleSkills.Clear();
		this.skillfxCount = 0;
		this.playbackstructs.Clear();
		this.fightCountRecord = string.Empty;
		this.changeSpeedRecord = string.Empty;
	}

	public void ReportAdd(int i, int d)
	{
		// Dictionary.Add throws ArgumentException if the id is already recorded.
		this.RecordReport.Add(i, d);
	}

	public int ReportFind(int id)
	{
		if (this.RecordReport.ContainsKey(id))
		{
			return this.RecordReport[id];
		}
		return -1;
	}

	public skillFx loadFightObj(string str, float scale = 1f)
	{
		return this.loadFightObj(str, scale, new Vector3(0f, 0f, 0f));
	}

	/// <summary>
	/// Preloads one effect into the pool. This is skipped for the placeholder path
	/// "Effects/gameObject" or when a live pooled object already has the key. Otherwise the effect
	/// is instantiated at (-100, 100, 0), scaled, renamed to the key and deactivated.
	/// </summary>
	public void loadFightObjToCache(string str, float scale)
	{
		if (str == "Effects/gameObject")
		{
			return;
		}
		GameObject gameObject = null;
		// The key joins path and scale, so "Effects/fire" at 1.5 gives "Effects/fire__1.5";
		// loadFightObj builds the same key to find it.
		string text = str + "__" + scale.ToString();
		using (List<GameObject>.Enumerator enumerator = this.fightObjCache.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				GameObject current = enumerator.Current;
				if (!(current == null))
				{
					if (current.name == text)
					{
						return;
					}
				}
			}
		}
		// The asset name given to Assets.Load is "effect" plus the last path segment from getName.
		UnityEngine.Object @object = Assets.Load(str, typeof(UnityEngine.Object), "effect" + this.getName(str));
		gameObject = (UnityEngine.Object.Instantiate(@object, new Vector3(-100f, 100f, 0f), Quaternion.identity) as GameObject);
		@object = null;
		skillFx skillFx = gameObject.AddComponent<skillFx>();
		if (scale != 1f)
		{
			skillFx.ScaleTrailRenderers(scale);
			gameObject.transform.localScale = new Vector3(scale, scale, scale);
		}
		gameObject.name = text;
		gameObject.SetActive(false);
		this.fightObjCache.Add(gameObject);
	}

	/// <summary>
	/// Returns the part after the last slash, so "Effects/Skill/fire" gives "fire". A name with no
	/// slash, or whose only slash is its first character, comes back unchanged.
	/// </summary>
	public string getName(string name)
	{
		int num = name.LastIndexOf("/");
		if (num > 0)
		{
			name = name.Substring(num + 1);
		}
		return name;
	}

	/// <summary>
	/// Takes a pooled object with the matching key when one exists, otherwise creates one. Either
	/// way the result has the requested scale, and the battle is marked as running again.
	/// </summary>
	public skillFx loadFightObj(string str, float scale, Vector3 pos)
	{
		if (this.isOver)
		{
			this.isOver = false;
		}
		GameObject gameObject = null;
		string text = str + "__" + scale.ToString();
		using (List<GameObject>.Enumerator enumerator = this.fightObjCache.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				GameObject current = enumerator.Current;
				if (!(current == null))
				{
					if (current.name == text)
					{
						// Breaking right after Remove keeps the enumerator from moving over the
						// changed list, which would throw.
						this.fightObjCache.Remove(current);
						gameObject = current;
						break;
					}
				}
			}
		}
		skillFx skillFx;
		if (gameObject == null)
		{
			// The placeholder path yields an empty object instead of a loaded asset.
			if (str == "Effects/gameObject")
			{
				gameObject = new GameObject();
			}
			else
			{
				UnityEngine.Object @object = Assets.Load(str, typeof(UnityEngine.Object), "effect" + this.getName(str));
				gameObject = (UnityEngine.Object.Instantiate(@object, pos, Quaternion.identity) as GameObject);
				@object = null;
			}
			skillFx = gameObject.AddComponent<skillFx>();
			if (scale != 1f)
			{
				gameObject.GetComponent<skillFx>().ScaleTrailRenderers(scale);
				gameObject.transform.localScale = new Vector3(scale, scale, scale);
			}
			gameObject.name = text;
		}
		else
		{
			// A reused object is moved and reactivated, and its skillFx is re-enabled,
			// re-initialized and unstopped, undoing what DestroyFightObj did when pooling it. The
			// returned skillFx is null if the pooled object has none.
			gameObject.transform.position = pos;
			gameObject.SetActive(true);
			skillFx = gameObject.GetComponent<skillFx>();
			if (skillFx != null)
			{
				skillFx.enabled = true;
				skillFx.initMap();
				skillFx.setStop(false);
			}
			gameObject.transform.localScale = new Vector3(scale, scale, scale);
		}
		return skillFx;
	}

	/// <summary>
	/// Returns an effect to the pool, except that it is destroyed outright while isOver is set or
	/// when any child has a TrailRenderer.
	/// </summary>
	public void DestroyFightObj(GameObject go)
	{
		if (this.isOver)
		{
			go.transform.parent = null;
			UnityEngine.Object.Destroy(go);
			go = null;
			Resources.UnloadUnusedAssets();
			return;
		}
		TrailRenderer[] componentsInChildren = go.GetComponentsInChildren<TrailRenderer>();
		if (componentsInChildren.Length > 0)
		{
			go.transform.parent = null;
			UnityEngine.Object.Destroy(go);
			go = null;
			Resources.UnloadUnusedAssets();
			return;
		}
		skillFx component = go.GetComponent<skillFx>();
		if (component != null)
		{
			component.init();
			component.enabled = false;
		}
		ParticleSystem[] particleSystems = go.GetComponentsInChildren<ParticleSystem>();
		foreach (ParticleSystem particleSystem in particleSystems)
		{
			// Simulate with time 0 restarts each particle system before it is stopped, so a reused
			// effect begins from its start.
			particleSystem.Simulate(0f);
			particleSystem.Stop();
		}
		// Detaching the object keeps it alive in the pool if its former parent is destroyed.
		go.transform.parent = null;
		go.SetActive(false);
		this.fightObjCache.Add(go);
	}
}
