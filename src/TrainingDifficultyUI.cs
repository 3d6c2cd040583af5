/*
 * Lets the player pick a training difficulty. Begin fills the list and shows the remaining tries
 * out of 5 and the energy cost. A click checks, in order, whether the training is closed, the
 * level limit, the try count and the energy. The first failing check shows a tip. If all pass, the
 * click opens TraininCampaignDetailUI for that challenge and closes this dialog.
 */
using UnityEngine;
using System.Collections.Generic;

public class TrainingDifficultyUI : TrainingDifficultyUIBase, IModal {

	public static TrainingDifficultyUI Instance;
	private UserTrainingData trainingItem;
	protected override void Initialite() {
		Instance = this;

        base.Initialite();

    }

    public void Begin(List<ChallengeInfoData> infos, UserTrainingData item)
    {
        difficultyList.setData(infos, true);
        trainingItem = item;
        // For example, a count of 3 shows 5 − 3 = 2 tries left, and 5 or more shows the exhausted
        // message.
        if (5 <= item.count)
        {
            count.text =  Localization.Get("trainingDifficultyTip2");
        } else
        {
            count.text = string.Format(Localization.Get("trainingDifficultyCount"), 5 - item.count);
        }
        // Reads the cost from the first entry, so infos must not be empty.
        needPower.text = string.Format(Localization.Get("trainingDifficultyPower"), infos[0].cost);
    }


    protected override void OnContentClick(UILoopDraggablePanel panel, GameObject go, GameObject target) {
		bool isPlaySound = false;

		if (panel == difficultyList) {
            // A closed training returns before the sound check, so no failure sound plays.
            if (trainingItem.IsClose)
            {
                UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("trainingTip1"));
                return;
            }
            ChallengeInfoData profile = difficultyList.getData(go) as ChallengeInfoData;

            if (profile.levelLimit > Profile.Instance.user.level)
            {
                UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("trainingDifficultyTip1"), profile.levelLimit));
            } else if (5 <= trainingItem.count)
            {
                UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("trainingDifficultyTip2"));
            } else if (Profile.Instance.user.GetCurEnergy() < profile.cost)
            {
                UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("trainingDifficultyTip3"));
            } else {
                isPlaySound = true;
                UIManager.OpenWith<TraininCampaignDetailUI, ChallengeInfoData>(profile);
                UIManager.Close(this);
            }

			// Failure sound 18 plays for each rejected difficulty.
			if(!isPlaySound)
				DelayPlaySound.playSoundNow(18);
		}
    }

	protected override void Terminate() {
        // Needs TrainingUI.Instance to exist when this dialog closes, because its hero actor is
        // shown again here.
        TrainingUI.Instance.ShowHeroActor(true);
        base.Terminate();
        Instance = null;
        trainingItem = null;
    }


}
