/*
 * Fills one cell of the training list from a UserTrainingData item. The item's type selects a
 * chapter from static data, and the chapter id 101, 102 or 103 picks the camp index, the hero
 * model to load and the texture shared by both backgrounds. A closed item darkens the whole cell,
 * greys the labels, freezes the hero's skeleton animation and tints its material. An open item
 * restores white labels and the saved color. Initialite must run before OnDataChange, because it
 * looks up the child widgets by name.
 */
using UnityEngine;

public class TrainingRender : UITemplate
{
	private UILabel enemyName;
	private UISprite camp;
	private UILabel campName;
	public UIActorLoader heroActor;
	private UITexture bg1;
	private UITexture bg2;
	/// <summary>
	/// The hero material's color as it was before the first grey tint, read back when the cell
	/// shows an open item.
	/// </summary>
	private Color heroColor;
	/// <summary>
	/// True while the grey tint is applied, so the original color is saved once per tint and
	/// restored once.
	/// </summary>
	private bool heroTinted;
	
	
	protected override void Initialite()
	{
		base.Initialite();
		Transform mTransform = transform;
		enemyName = ObjectUtil.Find<UILabel>("enemyName", mTransform).GetComponent<UILabel>();
		camp = ObjectUtil.Find<UISprite>("camp", mTransform).GetComponent<UISprite>();
		campName = ObjectUtil.Find<UILabel>("campName", mTransform).GetComponent<UILabel>();
		heroActor = ObjectUtil.Find<UIActorLoader>("heroActor", mTransform).GetComponent<UIActorLoader>();
		bg1 = ObjectUtil.Find<UITexture>("bg1", mTransform).GetComponent<UITexture>();
		bg2 = ObjectUtil.Find<UITexture>("bg2", mTransform).GetComponent<UITexture>();
	}
	
	protected override void OnDataChange (object data)
	{
		UserTrainingData userTollgateData = data as UserTrainingData;
		ChallengeChapterInfoData campaignData = StaticData.Instance.challengeChapterDictionary[userTollgateData.type];
		// Any chapter id other than 101 to 103 leaves the index at 0 and keeps whatever hero and
		// backgrounds the cell showed before. For example, id 102 gives index 2, so the sprite is
		// HERO_COUNTRY[2] and the label key is "herocountry2".
		int campIndex = 0;
		if (campaignData.id == 101)
		{
			campIndex = 1 ;
			heroActor.data = "caocao";
			bg1.mainTexture = Util.GetIconTexture("trainingBg1");
			bg2.mainTexture = Util.GetIconTexture("trainingBg1");
		}
		else if(campaignData.id == 102)
		{
			campIndex = 2;
			heroActor.data = "liubei";
			bg1.mainTexture = Util.GetIconTexture("trainingBg2");
			bg2.mainTexture = Util.GetIconTexture("trainingBg2");
		}
		else if(campaignData.id == 103)
		{
			campIndex = 3;
			heroActor.data = "sunquan";
			bg1.mainTexture = Util.GetIconTexture("trainingBg3");
			bg2.mainTexture = Util.GetIconTexture("trainingBg3");
		}
		camp.spriteName = Global.HERO_COUNTRY[campIndex];
		enemyName.text = campaignData.name;
		campName.text = Localization.Get("herocountry" + campIndex);
		// The final argument passed to SetDarkAll is true, and IsClose decides whether the whole
		// cell is darkened or lightened.
		Function.SetDarkAll(gameObject,userTollgateData.IsClose,true);
		if (userTollgateData.IsClose)
		{
			enemyName.color = Color.gray;
			campName.color = Color.gray;
			heroActor.skeAni.LateUpdate();
			heroActor.skeAni.enabled = false;
			// The grey tint goes on this renderer's own material instance; the original color is
			// kept so an open entry can restore it.
			Renderer heroRenderer = heroActor.model.renderer;
			if (!heroTinted)
			{
				// The color is captured only on the first tint, so a cell that gets closed data
				// twice in a row does not save the grey over the original.
				heroColor = heroRenderer.sharedMaterial.GetColor("_Color");
				heroTinted = true;
			}
			Material mat = heroRenderer.material;
			mat.SetColor("_Color", new Color(0.6f, 0.6f, 0.6f,0.8f));
			heroActor.skeAni.LateUpdate();
		}
		else
		{
			enemyName.color = Color.white;
			campName.color = Color.white;
			if (heroTinted)
			{
				// This writes back only when this cell applied the tint itself, so untouched
				// heroes keep their color.
				heroActor.model.renderer.material.SetColor("_Color", heroColor);
				heroTinted = false;
			}
		}

	}

	protected override void Terminate()
	{
		base.Terminate();
		if (heroActor != null)
		{
			Destroy(heroActor);
			// The field is cleared so the null check skips a second Destroy.
			heroActor = null;
		}
	}
}
