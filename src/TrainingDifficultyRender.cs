/*
 * Fills one row of the training difficulty list. The row takes either a ChallengeInfoData or a
 * SummonerriftAwardInfoData, which it turns into its challenge. It shows the last digit of the
 * challenge id as the level number and icon, and greys the row out when the player's level is
 * below the challenge's levelLimit.
 */
using UnityEngine;

public class TrainingDifficultyRender : UITemplate {

    private UILabel level;

    private UISprite bg;

    private UISprite icon;

	protected override void Initialite() {
		base.Initialite();
	    var tranform = this.transform;
        level = ObjectUtil.Find<UILabel>("level", tranform).GetComponent<UILabel>();
        bg = ObjectUtil.Find<UISprite>("bg1", tranform).GetComponent<UISprite>();
        icon = ObjectUtil.Find<UISprite>("icon", tranform).GetComponent<UISprite>();
        // The icon atlas is loaded once per row, and OnDataChange only swaps the sprite name.
        icon.atlas = Assets.Load("UIAtlas/campaignLevelAtlas", typeof(UIAtlas), "UIAtlascampaignLevelAtlas") as UIAtlas;
    }

    protected override void OnDataChange(object data)
    {
        ChallengeInfoData profile;
        if (data is ChallengeInfoData) {
            profile = data as ChallengeInfoData;
        } else {
            // Any data that is not a ChallengeInfoData is treated as a SummonerriftAwardInfoData.
            SummonerriftAwardInfoData itme = data as SummonerriftAwardInfoData;
            profile = itme.GetChallenge();
        }
        string curId = profile.id.ToString();
        // For example, an id of 10203 displays level "3" and uses sprite "level3".
        level.text = string.Format(Localization.Get("trainingDifficultyLevel"), curId.Substring(curId.Length - 1));
        Function.SetGray(level.gameObject, profile.levelLimit > Profile.Instance.user.level);
        Function.SetGray(bg.gameObject, profile.levelLimit > Profile.Instance.user.level);
        Function.SetGray(icon.gameObject, profile.levelLimit > Profile.Instance.user.level);
        icon.spriteName = "level" + curId.Substring(curId.Length - 1);
    }
}
