/*
 * Runs one battle stage. Awake builds a grid of numbered tiles, where tile equals row times whith
 * plus column; getCenter and getTile convert between tiles and world points. joinActors places our
 * units into attackList and the opponents into hitList, then injects talent buffs for both sides.
 * Group 0 always means attackList and any other group means hitList. Update brings back
 * temporarily hidden objects, findEmpty moves overlapping units to another row of the same column,
 * and onWin and onNext report results to BattleMain. OnDestroy tears down the units, hidden
 * objects, guide lines and music.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/*关卡中控制整个战斗过程的类
 * 
 * */

public class map : MonoBehaviour
{
    public ArrayList attackList;//我方
    public int attackCount;//我方在场人数
    public ArrayList hitList;//对方
    public int hitCount;//对方在场人数
    public int whith;//一行块数
    public int hight;//跨度深度
    public int depth;//层数
    public float tileH;//块高
    public float tileW;//块宽
    public Vector2 startPos;//起始坐标
    public float slope;//斜率
    public float startTime;//起始时间
    /// <summary>
    /// t starts at -1; startTime and t are not read by the code below.
    /// </summary>
    public float t = -1;
    public Vector3 mapSize;
    public bool fight = false;
    public bool isShake;//相机震动
    public float ShakeTime;//相机震动时间
    public int moveDir;//角色移动方向
    public float moveSpeed;//角色移动速度
    public GameObject attackWin;
    public GameObject hitWin;
    public int attackWinCount;
    public int hitWinCount;
    public bool isOnWin;
    public int isonNext = 0;
    public float WuSha = 0;
    public bool canStageBgTile = true;
    public int fightStatus;
    public bool isClean;
    private float timet;

    /// <summary>
    /// Objects hidden by addTmpClose, waiting for Update to reactivate them.
    /// </summary>
    public List<tmpClose> tmpCloseList = new List<tmpClose>();//中间状态
    public List<GameObject> lineArray = new List<GameObject>();//中间坐标
    /// <summary>
    /// x and y hold the world x of screen pixel 50 and of screen width minus 50, not a point.
    /// </summary>
    public Vector2 screenPos = Vector2.zero;
    public int gc = 0;
    public int nowSkillCount = 0;
    public GameObject mainMusic;//背景音乐

    //类只需要实例化一次,准备数据
    void Awake()
    {
        // whith becomes ceil(79.8 / 0.05852) = 1364 columns, and hight gives 5 rows. startPos.x is
        // the map's left edge. TileStageBt must run after mapSize is set because it offsets copies
        // by mapSize.x / 3.
        attackList = new ArrayList();
        hitList = new ArrayList();
        startPos = new Vector2(0, 1.0f);
        tileH = 1.5f;
        tileW = 0.05852f;
        slope = 0.001f;
        hight = 5;//最大站位数量
        depth = 25;//层数
        mapSize.Set(79.8f, 5, 0);//地图尺寸
        whith = (int)Mathf.Ceil(mapSize.x / tileW);//横列格子数
        startPos.x = this.transform.position.x - mapSize.x / 2;//起始点x坐标
        fight = false;
        isShake = false;
        ShakeTime = 0;
        moveDir = 0;//对象移动方向
        moveSpeed = 0;//对象移动速度
        TileStageBt();
		screenPos=new Vector2(BattleMain.Instance.mCamera.camera.ScreenToWorldPoint(new Vector3(50,0,0)).x,BattleMain.Instance.mCamera.camera.ScreenToWorldPoint(new Vector3(Screen.width-50,0,0)).x);
		//设备屏幕适配
		float aspect = (float)Screen.height/(float)Screen.width;
		// Taller screens scale the map up. For a 1024x768 landscape screen, aspect is 0.75 and
		// scale is 1.15. The cameras are only enlarged while the main camera's size is at most 11,
		// but the map itself is always scaled.
		if(aspect > 0.6f) //近景远景放大
		{
			float scale = 1+(aspect-0.6f);
			Camera c = GameObject.Find("Main Camera").camera;
			//限制相机最大视野
			if(c.orthographicSize <= 11)
			{
				Camera slaveCamera = GameObject.Find("Slave Camera").camera;
				c.orthographicSize = c.orthographicSize*scale;
				slaveCamera.orthographicSize = slaveCamera.orthographicSize*scale;
			}		
			this.transform.localScale = this.transform.localScale*scale;

			// Runs before alleffect may be deactivated below, so those effects are scaled too.
			ScaleTrailRenderers(scale);//武器的轨迹范围放大	
		}
		mainMusic = new GameObject();
		//低性能设置下关闭特效
		if (PlayerPrefs.HasKey ("resolution") && PlayerPrefs.GetInt ("resolution") == 2) {
			// FindChild looks only at direct children of the map.
			Transform alleffect=this.transform.FindChild("alleffect");
				
			if(alleffect!=null)
			{
				alleffect.gameObject.SetActive(false);
			}
			
		}
    }
    
    /// <summary>
    ///背景音乐开始 
    /// </summary>
    void OnEnable()
    {
        //生成背景音乐
       AudioSource audios= mainMusic.AddComponent<AudioSource>();
       // mainMusic is created in Awake, which Unity runs before OnEnable, so it exists here. For
       // mapCount 0 this loads "music/BGM1". The source is stopped here and handed to
       // DelayPlaySound.
       audios.clip = Assets.Load("music/BGM" + (BattleMain.Instance.mapCount+1).ToString(), typeof(AudioClip), "musicBGM" + (BattleMain.Instance.mapCount + 1).ToString()) as AudioClip;
       audios.loop = true;
       audios.Stop();    
       audios.volume = 0.4f;            
       mainMusic.AddComponent<DelayPlaySound>().type=1;
         

    }
    /// <summary>
    /// 结束播放；
    /// </summary>
    public void stopMusic()
    {
        // GetComponent returns the first AudioSource on the music object.
        if (mainMusic != null) {
            AudioSource audios = mainMusic.GetComponent<AudioSource>();
            audios.Stop();
        }
            
    }
	
	//天赋技能直接加载到buff列表上去
    public void talentSkill(int g = 0)
    {

        // Uses a throwaway player object, with group g and status 0, only as the caster for
        // chooseTarget; it is destroyed at the end. The own side's talents are called with hitList
        // and the enemy's talents with attackList. sd is reused for every skill, so its action,
        // buff and target fields are reset each pass so that nothing carries over from the
        // previous skill.
        if (BattleMain.Instance == null)
        {
            return;
        }
        GameObject go=new GameObject();
        player p = go.AddComponent<player>();
        p.init(false);
        p.status = 0;
        p.group = g;
        skillsData sd = new skillsData();
        sd.toList = new List<GameObject>();

        List<SkillActionInfoData> nowList = null;
        if (g == 0)
        {
            nowList = BattleMain.Instance.ownTalent;
        }
        else
        {
            nowList = BattleMain.Instance.enemyTalent;
        }
        foreach (SkillActionInfoData skill in nowList)
        {
            sd.skillAction = null;
            sd.skillBuff = null;
            sd.skillBuffEffect = null;
            sd.skillAction = skill;
            ArrayList list = null;

            sd.toList.Clear();
            // This trigger applies only when the caster's side has two or fewer units whose status
            // is not 4; with three or more, the skill is skipped.
            if (skill.trigger == (int)SKILL_ACTION_TRIGGER_TYPE.ON_BATTLE_BEGIN_EVEN_I_NUM_MORER_THAN_2)
            {
                if (g == 0)
                {
                    list = attackList;
                }
                else
                {
                    list = hitList;
                }
                int nowCount = 0;
                foreach (GameObject o in list)
                {
                    player tmp = o.GetComponent<player>();
                    if (tmp.status == 4)
                    {
                        continue;
                    }
                    else
                    {
                        nowCount++;
                    }
                }
                if (nowCount > 2)
                {
                    continue;
                }
            }
            list = null;
            // Of the two level-difference triggers, the first applies only outside PVP and the
            // second only in PVP.
            if (skill.trigger == (int)SKILL_ACTION_TRIGGER_TYPE.ON_BATTLE_BEGIN_EVEN_LEVEL_DIFF_95_5_PROB && BattleMain.Instance.IsPVP())
            {
                continue;
            }
            if (skill.trigger == (int)SKILL_ACTION_TRIGGER_TYPE.ON_BATTLE_BEGIN_EVEN_LEVEL_DIFF_5_95_PROB && !BattleMain.Instance.IsPVP())
            {
                continue;
            }
            // Skills with no buffId pass no buff data to their targets.
            if (skill.buffId > 0)
            {
                sd.skillBuff = StaticData.Instance.skillBuffDictionnary[skill.buffId];
                sd.skillBuffEffect = StaticData.Instance.getDataByBuffId(skill.buffId);
            }
            if (g == 0)
            {
                p.chooseTarget(sd, hitList);
            }
            else
            {
                p.chooseTarget(sd, attackList);
            }
            if (sd.toList != null)
            {

                // Targets whose status is 4 receive no buff.
                foreach (GameObject o in sd.toList)
                {
                    player tmp = o.GetComponent<player>();
                    if (tmp.status == 4)
                    {
                        continue;
                    }
                    tmp.playSkillAddBuff(sd);
                }
                sd.toList.Clear();
            }
        }
        sd = null;
        nowList =null;

        Destroy(go);
    }
    //定时恢复显示对象
    public void addTmpClose(float t,GameObject g)
    {
        // endTime is set t seconds after now. Update then advances nowTime by each frame's
        // deltaTime until it reaches endTime.
        tmpClose tc = new tmpClose();
        tc.startTime=Time.time;
        tc.nowTime = Time.time;
        tc.endTime = Time.time + t;
        tc.go = g;
        tmpCloseList.Add(tc);
    }
    //背景图铺满场景
    void TileStageBt()
    {
        // For each child layer i, the object named "i+1/b" is cloned twice, and the copies are
        // placed a third of the map width to its left and right under that layer.
        if (!canStageBgTile)
        {
            return;
        }
        Transform tf=this.gameObject.transform;
        for (int i = 0;i < tf.childCount; i++)
        {
            Transform child=tf.GetChild(i);
            int level = i + 1;
            GameObject onestage = GameObject.Find(level+"/b");
            if(onestage!=null)
            {
                Vector3 nowScale = onestage.transform.localPosition;
                GameObject leftStage = Instantiate(onestage) as GameObject;
                GameObject rightStage = Instantiate(onestage) as GameObject;
                leftStage.transform.parent = child;
                leftStage.transform.localPosition = new Vector3(nowScale.x - mapSize.x / 3, nowScale.y, nowScale.z);
                rightStage.transform.parent = child;
                rightStage.transform.localPosition = new Vector3(nowScale.x + mapSize.x / 3, nowScale.y, nowScale.z);
            }
        }
    }
    /// <summary>
    /// The first pass ages every entry. The second pass restores the first expired one and breaks
    /// right after Remove, because changing the list would break the ongoing foreach. So at most
    /// one object comes back per frame, and others that expire in the same frame wait for later
    /// frames. gc counts frames.
    /// </summary>
    void Update()
    {
        timet = Time.deltaTime;
        foreach (tmpClose tc1 in tmpCloseList)
        {
            tc1.nowTime += timet;
        }
        foreach (tmpClose tc in tmpCloseList)
        {
            if (tc.nowTime >= tc.endTime)
            {
                tc.go.SetActive(true);
                tmpCloseList.Remove(tc);
                break;
            }
        }
        gc++;
    }
    //fightui中显示击杀信息
    public void startWusha(float t,player attackhero,player targethero,bool isOurSideLeft)
    {
        // When isOurSideLeft is false it passes hitWinCount, otherwise attackWinCount.
        WuSha += t;
        if (fightUI.instance)
        {
                fightUI.instance.showKillInfo(!isOurSideLeft?hitWinCount:attackWinCount, attackhero, targethero, isOurSideLeft);  
        }
    }
    public int setPos(Vector2 start)
    {
        this.startPos = start;
        return 0;
    }
    //坐标求块的中心点
    public Vector2 getCenter(int tile)
    {
        // Each row sits tileH lower and is shifted left by slope per row. With whith 1364, tile
        // 2730 is row 2 and column 2, so x = startPos.x - 0.002 + 0.05852*2 - 0.02926 and y = 1 -
        // 3 = -2.
        int h = (int)Mathf.Floor(tile / whith);
        float tempx = startPos.x - slope * h;
        float x = tile % whith;
        float resultx = tempx + tileW * x - tileW / 2;

        float tempy = startPos.y - tileH * h;
        return new Vector2(resultx, tempy);
    }
    //坐标求块的序号 方法1
    public int getTile(float x, float y)
    {
        // The row comes from the height below startPos.y, and the column is rounded up after
        // adding half a tile. For a point at the map's left edge on startPos.y, the row is 0 and
        // the column is ceil(0.5) = 1.
        int h = (int)Mathf.Floor((startPos.y - y) / tileH);
        int result = (int)Mathf.Ceil((x - startPos.x - h * slope + tileW / 2) / tileW);
        return h * whith + result;
    }
    //搜索该站位是否为空
    public bool searchPos(int pos, int group,GameObject go)
    {
        // A tile counts as taken if any unit of the group other than go has that pos; go must not
        // be null.
        ArrayList list = null;
        if (group == 0)
        {
            list = attackList;
        }
        else
        {
            list = hitList;
        }
        foreach (GameObject o in list)
        {
            if (go.Equals(o))
            {
                continue;
            }
            if (o.GetComponent<player>().pos == pos)
            {
                return false;
            }
        }
        return true;
    }
    //查找该站位通过位置和group分组
    public int findFree(int pos, int group,GameObject go)
    {
        // Tries pos, then the same column in lower rows while the tile stays at most whith*hight,
        // then upper rows down to tile 0. If nothing is free, pos itself comes back. With whith
        // 1364 and pos 1400, it tries 1400, 2764, 4128, 5492, then 36.
        bool res = searchPos(pos, group,go);
        if (res)
        {
            return pos;
        }
        for (int i = pos + whith; i <= (whith * hight); i += whith)
        {
            bool isFree = searchPos(i, group,go);
            if (isFree)
            {
                return i;
            }
        }
        for (int i = pos - whith; i >= 0; i -= whith)
        {
            bool isFree = searchPos(i, group,go);
            if (isFree)
            {
                return i;
            }
        }
        return pos;
    }
    //搜索范围内的列表对象
    public ArrayList searchObj(int pos, int attackArra)
    {
        // nowRow is the column of pos. A negative attackArra searches attackList for columns from
        // nowRow + attackArra up to nowRow - 1. Zero or a positive value searches hitList for
        // columns nowRow + 1 to nowRow + attackArra, so zero yields an empty list. For column 500
        // and range 100, that means columns 501 to 600. Destroyed units and units with status 4
        // are skipped.
        ArrayList al = new ArrayList();
        int nowRow = pos % whith;
        if (attackArra < 0)
        {
            foreach (GameObject go in attackList)
            {
                if (!go)
                {
                    continue;
                }
                player tempPlayer = go.GetComponent<player>();
                if (tempPlayer.status == 4)
                {
                    continue;
                }
                int hroRow = tempPlayer.pos % whith;
                if (hroRow < nowRow && hroRow >= nowRow + attackArra)
                {
                    al.Add(go);
                }
            }
        }
        else
        {
            foreach (GameObject go in hitList)
            {
                if (!go)
                {
                    continue;
                }
                player tempPlayer = go.GetComponent<player>();
                if (tempPlayer.status == 4)
                {
                    continue;
                }
                int hroRow = tempPlayer.pos % whith;

                if (hroRow > nowRow && hroRow <= nowRow + attackArra)
                {
                    al.Add(go);
                }
            }
        }
        return al;
    }
    /// <summary>
    /// Every unit needs at least one skill, because the first skill's attackRange is read.
    /// </summary>
    public int Compare(GameObject a, GameObject b) //排序(升序)的函数
    {
        return a.GetComponent<player>().skills[0].attackRange.CompareTo(b.GetComponent<player>().skills[0].attackRange);
    }
    /// <summary>
    /// Sorts a copy by first-skill range, leaving the input untouched. List.Sort is not stable, so
    /// units with equal ranges may come out in any order.
    /// </summary>
    private List<GameObject> generList(ArrayList list)
    {
        List<GameObject> newlist = new List<GameObject>();
        foreach (GameObject go in list)
        {
            newlist.Add(go);
        }
        newlist.Sort(Compare);
        return newlist;

    }
    //生成站位参考线
    public void openLine()
    {
        // firstPos is normally 1, so the five lines sit at column 501 in rows 0 to 4, with z from
        // 25 down to 21. The template is inactive, so the instantiated copies start inactive too.
        // The ±100 points are local because useWorldSpace is off.
        Vector3 firstV = Vector3.zero;
        firstV.x = this.transform.position.x - mapSize.x / 2;
        firstV.y = startPos.y;
        int firstPos = getTile(firstV.x, firstV.y);
        GameObject line = new GameObject();
        line.AddComponent<LineRenderer>();
        LineRenderer l = line.GetComponent<LineRenderer>();
        l.SetPosition(0, new Vector3(-100.0F, 0.0F, 0.0F));
        l.SetPosition(1, new Vector3(100.0F, 0.0F, 0.0F));
        l.SetColors(new Color(1f, 0, 0, 1), new Color(1f, 0, 0, 1));
        l.SetWidth(0.1f, 0.1f);
        l.useWorldSpace = false;
        line.SetActive(false);

        for (int i = 0; i < 5; i++)
        {
            int nowPos = whith * i + firstPos + 500;
            Vector2 pos = getCenter(nowPos);
            if (i == 0)
            {
                line.transform.position = new Vector3(pos.x, pos.y, depth - Mathf.Floor(nowPos / whith));
                lineArray.Add(line);
            }
            else
            {
                lineArray.Add(Instantiate(line, new Vector3(pos.x, pos.y, depth - Mathf.Floor(nowPos / whith)), Quaternion.identity) as GameObject);
            }
        }
    }
    /// <summary>
    /// With isClean false, our units survive and only get clearMountPoint; otherwise they are
    /// destroyed. Opponents, still-hidden tmpClose objects, guide lines and the music object are
    /// always destroyed.
    /// </summary>
    void OnDestroy()
    {
        if (!isClean)
        {
            foreach (GameObject go in attackList)
            {
                if (go != null)
                {
                    go.GetComponent<player>().clearMountPoint();
                }
            }
        }
        else
        {
            foreach (GameObject go in attackList)
            {
                if (go != null)
                {
                    Destroy(go);
                }
            }
        }
        foreach (GameObject go in hitList)
        {
            Destroy(go);
        }
        hitList.Clear();
        attackList.Clear();
        foreach (tmpClose tc in tmpCloseList)
        {
            if (tc.go != null)
            {
                Destroy(tc.go);
                tc.go = null;
            }
        }
        tmpCloseList.Clear();
        foreach (GameObject line in lineArray)
        {
            Destroy(line);
        }
        lineArray.Clear();
		//销毁音效
        if (mainMusic != null) {
            Destroy(mainMusic);
        }
		
    }
    /// <summary>
    /// Our units are handled in ascending first-skill range. Each type has a fixed row order for
    /// its first five units: type 1 uses rows 1, 4, 2, 0, 3 at column firstPos + 300; type 2 uses
    /// rows 2, 4, 1, 3, 0 fifty columns lower; type 3 uses rows 3, 0, 1, 4, 2 a hundred columns
    /// lower. With whith 1364 and firstPos 1, the first type-1 unit gets tile 1665, which is row 1,
    /// column 301, at z 24.
    /// </summary>
    public void joinActors(ArrayList AtackList, ArrayList npcList)
    {
        dataCache.Instance.PosTarget.transform.position = new Vector3(0, 0, 0);
        //新手引导文字
        UIEventCenter.DispatchEvent("fight_cast", dataCache.Instance.PosTarget);
		dataCache.Instance.nowCacheCount = 0;
        Vector3 firstV = Vector3.zero;
        firstV.x = this.transform.position.x - mapSize.x / 2;//定位标准点
        firstV.y = startPos.y;
        int firstPos = getTile(firstV.x, firstV.y);//取整
        List<GameObject> list = generList(AtackList);
        
        int archerNum = 0;//守护者计数器
        int magicNum = 0;//法师计数器
        int warriorNum = 0;//战士计数器
        foreach (GameObject go in list)
        {
            player tp = go.GetComponent<player>();
            if (tp.status == 4)
            {
                continue;
            }
            tp.onMoveEvent = null;
            go.SetActive(true);//当前状态为打开
            float type = tp.hero.GetheroInfo().type;
            if (type == 1)
            {
                warriorNum++;
                if (warriorNum == 1)
                {
                    tp.pos = whith * 1 + firstPos + 300;
                }
                if (warriorNum == 2)
                {
                    tp.pos = whith * 4 + firstPos + 300;
                }
                if (warriorNum == 3)
                {
                    tp.pos = whith * 2 + firstPos + 300;
                }
                if (warriorNum == 4)
                {
                    tp.pos = firstPos + 300;
                }
                if (warriorNum == 5)
                {
                    tp.pos = whith * 3 + firstPos + 300;
                }

            }
            if (type == 2)
            {
                magicNum++;
                if (magicNum == 1)
                {
                    tp.pos = whith * 2 + firstPos + 300 - 50;
                }
                if (magicNum == 2)
                {
                    tp.pos = whith * 4 + firstPos + 300 - 50;
                }
                if (magicNum == 3)
                {
                    tp.pos = whith * 1 + firstPos + 300 - 50;
                }
                if (magicNum == 4)
                {
                    tp.pos = whith * 3 + firstPos + 300 - 50;
                }
                if (magicNum == 5)
                {
                    tp.pos = firstPos + 300 - 50;
                }

            }
            if (type == 3)
            {
                archerNum++;
                if (archerNum == 1)
                {
                    tp.pos = whith * 3 + firstPos + 300 - 100;
                }
                if (archerNum == 2)
                {
                    tp.pos = firstPos + 300 - 100;
                }
                if (archerNum == 3)
                {
                    tp.pos = whith * 1 + firstPos + 300 - 100;
                }
                if (archerNum == 4)
                {
                    tp.pos = whith * 4 + firstPos + 300 - 100;
                }
                if (archerNum == 5)
                {
                    tp.pos = whith * 2 + firstPos + 300 - 100;
                }

            }
            Vector2 realpos = getCenter(tp.pos);
            tp.birth(realpos.x, realpos.y, depth - Mathf.Floor(tp.pos / whith));
            // pos is recomputed from the world center, so it matches what getTile returns for
            // where the unit actually stands.
            tp.pos = getTile(realpos.x, realpos.y);
            tp.skeAni.state.SetAnimation(0, "stand", true);
            tp.status = (int)Status.Stand;
            tp.direction = 1;
            attackList.Add(go);
        }

        // In demo mode only the first NPC is kept. It is turned around, placed at row 2, column
        // 850, and given 999999999 life; the rest are destroyed. This branch neither sets
        // initComplete nor injects talents.
        if (dataCache.Instance.isDemo)
        {
            GameObject go = npcList[0] as GameObject;
            go.transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
            player tp = go.GetComponent<player>();
            tp.pos = whith * 2 + 300 + 550;
            Vector2 realpos = getCenter(tp.pos);
            tp.birth(realpos.x, realpos.y, depth - Mathf.Floor(tp.pos / whith));
            tp.pos = getTile(realpos.x, realpos.y);
            tp.direction = -1;
            tp.status = (int)Status.AI;
            tp.maxLife = 999999999;
            tp.life = 999999999;
            hitList.Add(go);
            for (int i = 1; i < npcList.Count; i++)
            {
                Destroy(npcList[i] as GameObject);
            }
        }
        else
        {
            archerNum = 0;//守护者计数器
            List<GameObject> sortedNpcs = generList(npcList);
            foreach (GameObject go in sortedNpcs)
            {
                player tp = go.GetComponent<player>();
                if (tp.Npc != null)
                {
                    //领主等BOSS
                    if (tp.Npc.type == 5)
                    {
                        // With whith 1364 this is 4092 - 682 + 150 = 3560, which is row 2, column
                        // 832.
                        tp.pos = (int)(whith * 3 - Mathf.Floor(whith / 2) + 150);
                        Vector2 realpos = getCenter(tp.pos);
                        tp.birth(realpos.x, realpos.y, depth - Mathf.Floor(tp.pos / whith));
                        tp.pos = getTile(realpos.x, realpos.y);
                        tp.direction = -1;
                        tp.status = (int)Status.Stand;
                        tp.skeAni.state.SetAnimation(0, "stand", true);
                        hitList.Add(go);
                        continue;
                    }

                    if (tp.Npc.type == 6)
                    {
                        tp.pos = (int)(whith * 3 - Mathf.Floor(whith / 2) + 150);
                        Vector2 realpos = getCenter(tp.pos);
                        tp.birth(realpos.x, realpos.y, depth - Mathf.Floor(tp.pos / whith));
                        tp.pos = getTile(realpos.x, realpos.y);
                        tp.direction = -1;
                        tp.status = (int)Status.Stand;
                        // Type 6 plays run once and then queues stand to loop.
                        tp.skeAni.state.SetAnimation(0, "run", false);
                        tp.skeAni.state.AddAnimation(0, "stand", true,0);
                        hitList.Add(go);
                        continue;
                    }
                }
                //普通怪物
                if (archerNum % 2 == 0)
                {

                    tp.pos = whith * 4 - 300 + archerNum * 50;
                }
                else
                {

                    tp.pos = whith * 3 - 300 + archerNum * 50;
                }
                archerNum++;

                Vector2 monsterPos = getCenter(tp.pos);
                tp.birth(monsterPos.x, monsterPos.y, depth - Mathf.Floor(tp.pos / whith));
                tp.pos = getTile(monsterPos.x, monsterPos.y);
                tp.direction = -1;
                tp.status = (int)Status.Stand;
                hitList.Add(go);
            }
            // This clears only the sorted copy of our units, not AtackList.
            list.Clear();
            sortedNpcs.Clear();
            dataCache.Instance.initComplete = true;


            //天赋技能注入
            if (!Profile.Instance.isGuideBattle)
            {
                // Talents run after both lists are filled, because talentSkill counts and targets
                // their members.
                talentSkill(0);
                talentSkill(1);
            }
        }
    }

    //赢了，传递过去胜利数据
    public void onWin(bool win)
    {
        // isOnWin makes OnStart run at most once. If BattleMain is missing, the flag stays unset,
        // so a later call can still report.
        if (isOnWin)
        {
            return;
        }
        if (BattleMain.Instance == null)
        {
            return;
        }
        BattleMain.Instance.OnStart(win);
        isOnWin = true;
    }
    //处理对象碰撞问题，使用碰撞器，BOX
    public bool isCollision(GameObject go, GameObject to)
    {
        // Only units on exactly the same y count. They overlap when 60% of the sum of their
        // half-widths exceeds the x gap; two units 2 wide collide when closer than 1.2.
        Vector3 goSize = go.GetComponent<BoxCollider>().size;
        Vector3 toSize = to.GetComponent<BoxCollider>().size;
        

        float dis;
        if (go.transform.position.y == to.transform.position.y)
        {
            dis = Mathf.Abs(go.transform.position.x - to.transform.position.x);
            //两对象在一条线，对象1半径＋对象2半径＞间距

            if ((goSize.x / 2 + toSize.x / 2) * 0.6f > dis)
            {
                return true;
            }
        }
        return false;
    }
    //排列，使2个对象不存在碰撞问题
    public Vector3 findEmpty(GameObject go, int g)
    {
        // dic maps every unit of the group, go included, to its row. The search runs only if go
        // overlaps someone. Vector3.zero comes back both when go overlaps nothing and when no row
        // qualifies.
        ArrayList al = null;
        if (g == 0)
        {
            al = attackList;
        }
        else
        {
            al = hitList;
        }
        bool needChange = false;
        Dictionary<GameObject, int> dic = new Dictionary<GameObject, int>();
        foreach (GameObject to in al)
        {
            dic.Add(to, (int)Mathf.Floor(to.GetComponent<player>().pos / whith));//取整
            if (to == go)
            {
                continue;
            }
            if (isCollision(go, to))
            {
                needChange = true;
            }         
        }
        if (needChange)
        {
            Vector3 goSize = go.GetComponent<BoxCollider>().size;
            // Tries the same column from row 4 down to row 0. It takes the first row with no unit,
            // or a row where every other unit is beyond the overlap threshold and the spot is not
            // go's current position.
            for (int j = hight - 1; j >= 0; j--)
            {
                int nowPos = go.GetComponent<player>().pos % whith + (j * whith);
                Vector2 pos = getCenter(nowPos);
                Vector3 newPos = new Vector3(pos.x, pos.y, depth - Mathf.Floor(nowPos / whith));
                // go's own row is in dic, so a row holding only go is not treated as empty.
                if (!dic.ContainsValue(j))
                {
                    return newPos;
                }

                bool hasOther = false;
                bool rowFree = newPos != go.transform.position;
                foreach (KeyValuePair<GameObject, int> kvp in dic)
                {
                    if (kvp.Key == go)
                    {
                        continue;
                    }
                    if (kvp.Value == j)
                    {
                        hasOther = true;
                        Vector3 otherSize = kvp.Key.GetComponent<BoxCollider>().size;
                        float dis = Mathf.Abs(newPos.x - kvp.Key.transform.position.x);

                        // A gap exactly equal to the threshold still counts as blocked.
                        if (!((goSize.x / 2 + otherSize.x / 2) * 0.6f < dis))
                        {
                            rowFree = false;
                        }
                    }
                }
                if (hasOther && rowFree)
                {
                    return newPos;
                }

            }

        }
        dic.Clear();

        return Vector3.zero;
    }
    //关卡结束，需要知道是否全部杀死后才发送（否则后面还有1个角色没打，也会发送）
    public void onNext()
    {
        // Each call counts once, and the level finishes only when the number of calls reaches the
        // number of our units not in Death status. With three living units, the third call hides
        // our units and reports the win with attackList.
        isonNext++;
        int tmpI = 0;
        foreach (GameObject go in attackList)
        {
            if (go.GetComponent<player>().status != (int)Status.Death)
            {
                tmpI++;
            }
        }
        if (isonNext < tmpI)
        {
            return;
        }
        foreach (GameObject go in attackList)
        {
            go.SetActive(false);
        }
        //传递过去胜利数据
        BattleMain.Instance.OnFinish(true, attackList);
    }
    /// <summary>
    /// Multiplies particle speeds, sizes, gravity and forces and trail widths on this object and
    /// its children. GetComponentsInChildren skips inactive objects by default.
    /// </summary>
    public void ScaleTrailRenderers(float scaleFactor)
    {
        ParticleSystem[] particleSystemArray = GetComponentsInChildren<ParticleSystem>();
        ParticleEmitter[] particleEmitterArray = GetComponentsInChildren<ParticleEmitter>();
        ParticleAnimator[] particleAnimatorArray = GetComponentsInChildren<ParticleAnimator>();


        foreach (ParticleSystem child in particleSystemArray)
        {
            child.startSpeed *= scaleFactor;
            child.startSize *= scaleFactor;
            child.gravityModifier *= scaleFactor;
        }
        foreach (ParticleEmitter child in particleEmitterArray)
        {
            child.minSize *= scaleFactor;
            child.maxSize *= scaleFactor;
            child.worldVelocity *= scaleFactor;
            child.localVelocity *= scaleFactor;
            child.rndVelocity *= scaleFactor;
        }
        foreach (ParticleAnimator child in particleAnimatorArray)
        {
            child.force *= scaleFactor;
            child.rndForce *= scaleFactor;
        }

        TrailRenderer[] trailRenderers = GetComponentsInChildren<TrailRenderer>();
        foreach (TrailRenderer child in trailRenderers)
        {
            child.startWidth *= scaleFactor;
            child.endWidth *= scaleFactor;
        }

    }


}
