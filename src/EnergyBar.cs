/*
 * Displays current and max energy and starts an energy purchase from the add button. EnergyToolTip
 * is shown while the bar background is pressed. The text is refreshed on setup and then every 101
 * frames from LateUpdate.
 */
using UnityEngine;

public class EnergyBar : UITemplate
{
	public UISprite energyBarbg;
	private UILabel energyTxt;
	private UIZoomButton addenergyBN;
	private UIEventListener addenergyBNListener;
	private UIEventListener energytipListener;
	public EnergyToolTip energyTip;
	private int inverval = 100;

	// Use this for initialization
	protected override void Initialite ()
	{
		base.Initialite ();
		energyBarbg = ObjectUtil.Find<UISprite> ("energyBarbg", transform);
		energyTxt = ObjectUtil.Find<UILabel> ("energyTxt", transform);		
		addenergyBN = ObjectUtil.Find<UIZoomButton> ("AddenergyBN", transform);
		// The add button is looked up by name, and its click listener is wired only when it is
		// found.
		if (addenergyBN != null) {
			addenergyBNListener = UIEventListener.Get (addenergyBN.gameObject);
			addenergyBNListener.onClick = ButtonClickHandler;
		}
		energytipListener = UIEventListener.Get (energyBarbg.gameObject);
		energytipListener.onPress = OnPressHandlr;

		refreshEnergy();
	}

	public void refreshEnergy()
	{
		// The text is left unchanged while Profile.Instance is null.
		if (Profile.Instance != null) {
					
			energyTxt.text = Profile.Instance.user.GetCurEnergy ().ToString () + "/" + Profile.Instance.user.energyMax;
			
		}
	}
	
	protected void OnPressHandlr (GameObject go, bool v)
	{
		showTooltip (v);
	}

	protected override void ButtonClickHandler (GameObject go)
	{

		if (go == addenergyBN.gameObject) {
			Profile.Instance.buyEnergy ();	
		}
	}

	public void showTooltip (bool v)
	{
		// Begin reuses the held tooltip when there is one, so press and release switch the same
		// instance on and off.
		energyTip = EnergyToolTip.Begin (v, this.transform, energyTip);
	}

	void LateUpdate()
	{
		inverval--;
		// inverval counts down from 100 once per frame. When it reaches -1 it resets and
		// refreshes, which makes one refresh every 101 frames.
		if(inverval<0)
		{
			inverval=100;
			refreshEnergy();

		}
	}
	
	protected override void Terminate ()
	{
		base.Terminate ();
		if(energyTip && energyTip!=null)
		{
			UnityEngine.Object.Destroy(energyTip);
			energyTip=null;
		}
		energyTxt=null;
		energyBarbg=null;
	}
}
