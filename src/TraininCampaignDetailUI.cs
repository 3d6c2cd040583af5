/*
 * Shows the detail panel for one training challenge and starts its battle. InitData fills the
 * labels, drops and stage-3 enemies from a ChallengeInfoData. The fight button opens HeroChooseUI
 * with a formation type chosen from the chapter. Confirming locks the UI, sends RpcTrainingfight,
 * closes this panel and starts BattleMain.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TraininCampaignDetailUI : CampaignDetailBase, IInitData<ChallengeInfoData>, IPushPanel {

    public static TraininCampaignDetailUI Instance;

    private ChallengeInfoData profile;

    protected override void Initialite()
    { 
        Instance = this;
        base.Initialite();
        // Hides the daily-limit, buy and sweep widgets, which training challenges do not use.
        dailyLeftTime.gameObject.SetActive(false);
        buyTime.gameObject.SetActive(false);
        sweepHide.gameObject.SetActive(false);
    }

    public void InitData(ChallengeInfoData data)
    {
        profile = data; 

        des.text = profile.desc;
        // Wraps the name in an NGUI colour tag.
        levelName.text = "[26bfff]"+profile.name+ "[-]";
        physicalPowerNum.text = profile.cost.ToString();
        list.setData(profile.GetDropItems(), true);

        setMonster(profile.GetChallengeNPCsByStage(3));

        // Every star is hidden, because training stages show no rating.
        for (int i = 0; i < stars.Count; i++) stars[i].gameObject.SetActive(false);
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        if (go == fightBtn.gameObject)
        {
            int formationType = 0;
            
            // Chapters 101 to 103 map to the three training formations. Any other chapter leaves
            // the type at 0.
            if
             (profile.chapterId == 101)
            {
                formationType = UserFormationDataBase.TYPE_TRAINING_1;
            }
            else if (profile.chapterId == 102)
            {
                formationType = UserFormationDataBase.TYPE_TRAINING_2;
            }
            else if (profile.chapterId == 103)
            {
                formationType = UserFormationDataBase.TYPE_TRAINING_3;
            }

            UIManager.Open<HeroChooseUI>().SetPopUI(formationType, DoFight, profile);
        }
        
    }

    void DoFight(GameObject go, List<UserHeroData> herolist, bool confirm)
    {
        if (confirm)
        {
            // Locked here and unlocked at the end of StartFight, after the battle coroutine has
            // started.
            UIManager.Lock();
            StartCoroutine(StartFight());
        }
    }

    IEnumerator StartFight()
    { 
        // Waits for the server to accept the fight before it closes the panel.
        yield return StartCoroutine(new RpcTrainingfight(profile).execute());
        UIManager.Close(this);
        int formationType = 0;
        if
         (profile.chapterId == 101)
        {
            formationType = UserFormationDataBase.TYPE_TRAINING_1;
        }
        else if (profile.chapterId == 102)
        {
            formationType = UserFormationDataBase.TYPE_TRAINING_2;
        }
        else if (profile.chapterId == 103)
        {
            formationType = UserFormationDataBase.TYPE_TRAINING_3;
        }
        // Started on MainGame rather than on this panel, which Close has just been asked to close.
        MainGame.instance.StartCoroutine(BattleMain.Begin(formationType, profile, 0f));
        UIManager.Unlock();
    }

    protected override void Terminate()
    {
        base.Terminate();
        Instance = null;
        profile = null;
    }
}
