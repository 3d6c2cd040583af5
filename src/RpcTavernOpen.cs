/*
 * Handles the server's reply to a tavern open request. The constructor records the open type and
 * the current price from whichever tavern UI the language setting selects. On the reply, it shows
 * the rewards in the matching popup and refreshes tavern state. It then charges gold or cash,
 * updates achievements and missions, and may start a guide.
 */
using UnityEngine;

public class RpcTavernopen : RpcTavernopenBase
{
  private readonly int openType;
  private readonly int openCost;

  public RpcTavernopen(int type, int isPay)
      : base(type, isPay)
  {
    openType = type;
    if (MainGame.instance.LanguageType == 2) {
      // The price is read while the request is built, and resultHandler later deducts exactly this
      // amount.
      openCost = TavernUI2.Instance.currentPrice;
    } else {
      openCost = TavernUI.Instance.currentPrice;
    }
  }

  public override void resultHandler()
  {
    Profile.newHandStep = 0;
      // Type and cost are taken when the request is created, and then drive the refresh,
      // the charge and the counts below.
      int type = openType;
      int cost = openCost;
    base.resultHandler();
    if (MainGame.instance.LanguageType == 2) {
      TavernPopUp2.Instance.rewardsList = Data.CreateList<ItemData>(getInfoData.item);
      TavernPopUp2.Instance.Begin();
    } else { //Old UI
      TavernPopUp.Instance.rewards = Data.CreateList<ItemData>(getInfoData.item);
      TavernPopUp.Instance.PlayEffect();
    }
    Profile.Instance.userTavern.refresh(type);
    // Types below 3 count as normal opens and are paid in gold; types 3 and up are paid in cash.
    if (type < 3)
    { // Normal
      Profile.Instance.updateAchieveNum((int)AchievementsAdd.Achievement.TAVERN_OPEN, 1);
      Profile.Instance.user.AddGold(-cost);
    }
    else
    { // VIP
      Profile.Instance.updateAchieveNum((int)AchievementsAdd.Achievement.VIP_TAVERN_OPEN, 1);
      Profile.Instance.user.AddCash(-cost);
    }
    Profile.Instance.updateMissions((int)MissionsAdd.Mission.TAVERN_OPEN, 0, 1);

    if (MainGame.instance.LanguageType == 2) {
      if (TavernUI2.Instance) {
        TavernUI2.Instance.RefreshTavern();
      }
    } else if (TavernUI.Instance) {
      TavernUI.Instance.RefreshTavern();
    }

    if (MainGame.instance.LanguageType != 2) {
    // Types 2 and 4 add 7 of the store item and other types add 1; for example, type 4 adds 7 of
    // item 40004.
    Profile.Instance.addStoreItem(40000 + type, type == 2 || type == 4 ? 7 : 1);
    }
    PlayGuide();
  }

  public void PlayGuide()
  {
      int step = Profile.Instance.userExtend.newstep;
      // Only newstep 9103 or 9107 starts a guide.
      if (step == 9103)
      {
        GuideManager.StartGuide(1103);//tavern guide
      }
      if (step == 9107) {
        GuideManager.StartGuide(1107);
      } 
  }
}
