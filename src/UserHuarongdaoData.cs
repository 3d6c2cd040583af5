/*
 * Tracks one stage record and builds the enemy Profile for it. Each enemy hero's remaining hp and
 * energy are restored from text made of id_hp_energy entries joined by commas. The static helpers
 * pick the stage to play next and write that same text from the battle's hero objects.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class UserHuarongdaoData : UserHuarongdaoDataBase
{
    public const int LIMIT_HEROLEVEL = 20;
    private Profile _info;

    public Profile getEnemyInfo()
    {
        // Built once and cached; hp and energy are reset, then overwritten from vsHeroStr when it
        // holds at least one underscore.
        if(_info == null)
        {
            _info = ColosseumListData.generProfileInfo(this.userInfo, this.fightData);
            enmeyInfoRefresh();
        }
        return _info;
    }

    private void enmeyInfoRefresh()
    {
        List<UserHeroData> uhdl = _info.userHero;
        foreach (UserHeroData uhd in uhdl)
        {
            uhd.huarongdaoHp = 100000000;
            uhd.huarongdaoEnergy = 0;
        }
        if (vsHeroStr == null) return;
        if (vsHeroStr.IndexOf('_') == -1) return;
        this.enemeInfoSet(vsHeroStr);
    }

    public void enemeInfoSet(string ss)
    {
        List<UserHeroData> uhdl = _info.userHero;
        string[] ssArray = ss.Split(',');
        foreach (string ssc in ssArray)
        {
            string[] hera = ssc.Split('_');
            foreach (UserHeroData uhd in uhdl)
            {
                if (uhd.id == int.Parse(hera[0]))
                {
                    // Hp may carry a fraction and is truncated: entry 3_450.5_20 sets hero 3 to hp
                    // 450 and energy 20.
                    uhd.huarongdaoHp = (int)float.Parse(hera[1]);
                    uhd.huarongdaoEnergy = int.Parse(hera[2]);
                }
            }
        }
    }

    public static int getHuarongId()
    {
        int id = 1;
        foreach (UserHuarongdaoData uh in Profile.Instance.userHuarongdao)
        {
            id = uh.id;
            // Stops at the first stage not won, or won with reward 0; if none stops it, the last
            // stage's id is kept, and an empty list gives 1.
            if (uh.isWin == 1 && uh.reward == 0 || uh.isWin == 0)
            {
                break;
            }
        }
        return id;
    }

    public HuarongAwardInfoData getInfo()
    {
        return StaticData.Instance.huarongDicitonry[this.id];
    }

    /// <summary>
    /// 组装使用
    /// </summary> 
    /// <param name="herolist">list of the hero gameobjects</param>
    /// <returns></returns>
    public static string CreatepvpRpcInfo(ArrayList herolist,bool setzero = false)
    {
        string info = string.Empty;
        for (int i = 0; i < herolist.Count; i++)
        {
            GameObject gggg = herolist[i] as GameObject;
            player pf = gggg.GetComponent<player>();
            if (setzero)
            {
                info = info + pf.heroId + "_" + 0 + "_" + 0 + ",";
            }
            else
            {
                info = info + pf.heroId + "_" + (int)pf.life + "_" + pf.power + ",";
            }
        }
        // Drops the trailing comma.
        info = info.Remove(info.Length - 1);
        return info;
    }

    public static string CreateRightRpcInfo(ArrayList herolist, bool leftwin, bool timeout = false)
	{
		if(leftwin || timeout){
			// Writes zero hp and energy for every hero when the left side won or time ran out.
			return CreatepvpRpcInfo(herolist,true);
		}
		else{
			return CreatepvpRpcInfo(herolist);
		}
	}
}
