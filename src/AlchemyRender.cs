/*
 * Renders one alchemy result row. Initialite finds its labels by child name and sets the fixed
 * captions, and OnDataChange splits a cost_gain_crit_ string into the cost, gain and crit labels.
 */
using System;
using UnityEngine;

	public class AlchemyRender : UITemplate
	{
		public UILabel tipTxt1;
		
		public UILabel num1;
		
		public UILabel tipTxt2;

		public UILabel critTxt1;
		public UILabel critTxt2;
		
		public UILabel num2;
		
		protected override void Initialite ()
		{
			base.Initialite ();
			Transform item = base.transform;
			this.tipTxt1 = ObjectUtil.Find<UILabel>("tipTxt1", item).GetComponent<UILabel>();
			this.num1 = ObjectUtil.Find<UILabel>("num1", item).GetComponent<UILabel>();
			this.tipTxt2 = ObjectUtil.Find<UILabel>("tipTxt2", item).GetComponent<UILabel>();
			this.critTxt1 = ObjectUtil.Find<UILabel>("critTxt1", item).GetComponent<UILabel>();
			this.critTxt2 = ObjectUtil.Find<UILabel>("critTxt2", item).GetComponent<UILabel>();
			this.num2 = ObjectUtil.Find<UILabel>("num2", item).GetComponent<UILabel>();
			tipTxt1.text = Localization.Get("alchemybn1");
			tipTxt2.text = Localization.Get("alchemyget");
			critTxt1.text = Localization.Get("alchemycrit");
		}

		protected override void OnDataChange (object objData)
		{
			string szStr = objData as string;
			// For example, 20_3000_2_ splits into 20, 3000, 2 and a trailing empty part; index 0
			// is the cost, 1 the gain and 2 the crit.
			string[] szSpl=szStr.Split("_"[0]);  //costnum,gainnum. crit
			this.num1.text = szSpl[0];
			critTxt2.text = "x"+szSpl[2];
			this.num2.text = szSpl[1];
			// The crit labels show only for a multiplier above 1, so 2 shows x2 while 1 hides both
			// labels.
			bool flag=int.Parse(szSpl[2])>1;
			critTxt2.gameObject.SetActive(flag);
			critTxt1.gameObject.SetActive(flag);
		}
	}
