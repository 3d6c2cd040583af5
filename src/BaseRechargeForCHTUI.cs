/// <summary>
/// Binds the widgets of a recharge screen, loaded from a prefab, into public fields and routes
/// their input to handlers inherited from UIBase. Initialite loads the prefab under this transform
/// and looks up each child by its path. It gives the two loop lists their cell prefab paths and a
/// shared content-update callback, and points every button it finds at one click handler.
/// OnCellDestroyed clears the bound fields before handing off to the base cleanup. The nesting of
/// the field declarations follows the parent-child paths used in the lookups.
/// </summary>
public class BaseRechargeForCHTUI : UIBase {
	public UIZoomButton btnClose;
	public UIEventListener btnCloseListener;
	public UIGroup options;
		public TabRender bngcell0;
		public TabRender bngcell1;
	public UnityEngine.Transform list2Stuff;
		public UILoopDraggablePanel list2;
			public UnityEngine.Transform left;
			public UIZoomButton leftBtn;
			public UIEventListener leftBtnListener;
			public UILabel t1;
			public UILabel lastVip;
			public UISprite vipIconL;
			public UnityEngine.Transform right;
			public UIZoomButton rightBtn;
			public UIEventListener rightBtnListener;
			public UILabel t2;
			public UILabel nextVip;
			public UISprite vipIconR;
		public UISprite vipIconTitle;
		public UILabel curVipTitle;
	public UILoopDraggablePanel list1;
	public UILabel testTip;
	public UISprite vipIcon2;
	public UILabel nVip;
	public UIZoomButton btnFunc;
	public UIEventListener btnFuncListener;
	public UILabel vip;
	public UILabel overLevel;
		public UILabel l2;
		public UIProgressBar progress;
			public UILabel progressNum;
		public UILabel l1;
	public UIZoomButton actionBn2;
	public UIEventListener actionBn2Listener;
	public UILabel descAndriod;
	public UILabel titleAndriod;
		public UILabel title1;
		public UILabel title2;
			public UILabel desc;
				public UILabel tips;
			public UIZoomButton actionBn;
			public UIEventListener actionBnListener;
			public UILabel percent;
	/// <summary>
	/// LoadUIPrefab has to come first, because every later path is resolved under cacheTransform,
	/// where the prefab's children are expected to sit.
	/// </summary>
	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		var cacheTransform = transform;
		// A non-null assetId replaces the default prefab path. The same lookups then run against
		// that prefab, which needs children at the same paths.
		LoadUIPrefab((assetId != null ? assetId : "UI/UIPrefabs/RechargeForCHTUI"), cacheTransform, true);
		btnClose = ObjectUtil.Find<UIZoomButton>("bg/btnClose", cacheTransform);
		// A button is wired only when its lookup succeeds; otherwise both the button field and its
		// listener field stay null. The = assignment replaces any handler the listener already
		// had, and every button shares ButtonClickHandler, which receives the clicked GameObject
		// to tell them apart.
		if (btnClose != null)
		{
			btnCloseListener = UIEventListener.Get(btnClose.gameObject);
			btnCloseListener.onClick = ButtonClickHandler;
		}
		options = ObjectUtil.Find<UIGroup>("options", cacheTransform);
			bngcell0 = ObjectUtil.Find<TabRender>("options/bngcell0", cacheTransform);
			bngcell1 = ObjectUtil.Find<TabRender>("options/bngcell1", cacheTransform);
		list2Stuff = ObjectUtil.Find<UnityEngine.Transform>("RechargeBox/list2Stuff", cacheTransform);
			list2 = ObjectUtil.Find<UILoopDraggablePanel>("RechargeBox/list2Stuff/list2", cacheTransform);
				// list2 is used with no null check, so a null lookup result throws at this
				// assignment. list1 gets its own cell path but the same OnContentUpdate handler,
				// so that handler receives updates from both panels.
				list2.PrefabPath = "Cell/RechargeForCHTUI_List2_Cell";
				// This uses +=, so it adds to any existing subscribers instead of replacing them
				// as the onClick assignments do.
				list2.onContentUpdate += OnContentUpdate;
				left = ObjectUtil.Find<UnityEngine.Transform>("RechargeBox/list2Stuff/mask/left", cacheTransform);
				leftBtn = ObjectUtil.Find<UIZoomButton>("RechargeBox/list2Stuff/mask/left/leftBtn", cacheTransform);
				if (leftBtn != null)
				{
					leftBtnListener = UIEventListener.Get(leftBtn.gameObject);
					leftBtnListener.onClick = ButtonClickHandler;
				}
				t1 = ObjectUtil.Find<UILabel>("RechargeBox/list2Stuff/mask/left/t1", cacheTransform);
				lastVip = ObjectUtil.Find<UILabel>("RechargeBox/list2Stuff/mask/left/lastVip", cacheTransform);
				vipIconL = ObjectUtil.Find<UISprite>("RechargeBox/list2Stuff/mask/left/vipIconL", cacheTransform);
				right = ObjectUtil.Find<UnityEngine.Transform>("RechargeBox/list2Stuff/mask/right", cacheTransform);
				rightBtn = ObjectUtil.Find<UIZoomButton>("RechargeBox/list2Stuff/mask/right/rightBtn", cacheTransform);
				if (rightBtn != null)
				{
					rightBtnListener = UIEventListener.Get(rightBtn.gameObject);
					rightBtnListener.onClick = ButtonClickHandler;
				}
				t2 = ObjectUtil.Find<UILabel>("RechargeBox/list2Stuff/mask/right/t2", cacheTransform);
				nextVip = ObjectUtil.Find<UILabel>("RechargeBox/list2Stuff/mask/right/nextVip", cacheTransform);
				vipIconR = ObjectUtil.Find<UISprite>("RechargeBox/list2Stuff/mask/right/vipIconR", cacheTransform);
			vipIconTitle = ObjectUtil.Find<UISprite>("RechargeBox/list2Stuff/vipIconTitle", cacheTransform);
			curVipTitle = ObjectUtil.Find<UILabel>("RechargeBox/list2Stuff/curVipTitle", cacheTransform);
		list1 = ObjectUtil.Find<UILoopDraggablePanel>("RechargeBox/list1", cacheTransform);
			list1.PrefabPath = "Cell/RechargeForCHTUI_List1_Cell";
			list1.onContentUpdate += OnContentUpdate;
		testTip = ObjectUtil.Find<UILabel>("RechargeBox/testTip", cacheTransform);
		vipIcon2 = ObjectUtil.Find<UISprite>("RechargeBox/vipTitle/vipIcon2", cacheTransform);
		nVip = ObjectUtil.Find<UILabel>("RechargeBox/vipTitle/nVip", cacheTransform);
		btnFunc = ObjectUtil.Find<UIZoomButton>("RechargeBox/vipTitle/btnFunc", cacheTransform);
		if (btnFunc != null)
		{
			btnFuncListener = UIEventListener.Get(btnFunc.gameObject);
			btnFuncListener.onClick = ButtonClickHandler;
		}
		vip = ObjectUtil.Find<UILabel>("RechargeBox/vipTitle/vip", cacheTransform);
		overLevel = ObjectUtil.Find<UILabel>("RechargeBox/vipTitle/overLevel", cacheTransform);
			l2 = ObjectUtil.Find<UILabel>("RechargeBox/vipTitle/progressBox/l2", cacheTransform);
			progress = ObjectUtil.Find<UIProgressBar>("RechargeBox/vipTitle/progressBox/progress", cacheTransform);
				progressNum = ObjectUtil.Find<UILabel>("RechargeBox/vipTitle/progressBox/progress/progressNum", cacheTransform);
			l1 = ObjectUtil.Find<UILabel>("RechargeBox/vipTitle/progressBox/l1", cacheTransform);
		actionBn2 = ObjectUtil.Find<UIZoomButton>("RechargeBox/rechargeForAndriod/actionBn2", cacheTransform);
		if (actionBn2 != null)
		{
			actionBn2Listener = UIEventListener.Get(actionBn2.gameObject);
			actionBn2Listener.onClick = ButtonClickHandler;
		}
		descAndriod = ObjectUtil.Find<UILabel>("RechargeBox/rechargeForAndriod/descAndriod", cacheTransform);
		titleAndriod = ObjectUtil.Find<UILabel>("RechargeBox/rechargeForAndriod/titleAndriod", cacheTransform);
			// These fields are indented as if nested, but each path names a direct child of
			// MonthCardBox.
			title1 = ObjectUtil.Find<UILabel>("MonthCardBox/title1", cacheTransform);
			title2 = ObjectUtil.Find<UILabel>("MonthCardBox/title2", cacheTransform);
				desc = ObjectUtil.Find<UILabel>("MonthCardBox/desc", cacheTransform);
					// The parameter tips hides the field of the same name, so this.tips is needed
					// to store the label. The base call below still passes the string parameter,
					// not this label.
					this.tips = ObjectUtil.Find<UILabel>("MonthCardBox/tips", cacheTransform);
				actionBn = ObjectUtil.Find<UIZoomButton>("MonthCardBox/actionBn", cacheTransform);
				if (actionBn != null)
				{
					actionBnListener = UIEventListener.Get(actionBn.gameObject);
					actionBnListener.onClick = ButtonClickHandler;
				}
				percent = ObjectUtil.Find<UILabel>("MonthCardBox/percent", cacheTransform);
		// Runs last, once every field is bound, with the original buttonType and tips arguments.
		base.Initialite(buttonType, tips);
	}

	/// <summary>
	/// Clears the widget references before the base cleanup. Here tips means the label field,
	/// because no parameter hides it.
	/// </summary>
	protected override void OnCellDestroyed()
	{
		btnClose = null;
		options = null;
			bngcell0 = null;
			bngcell1 = null;
		list2Stuff = null;
			list2 = null;
				left = null;
				leftBtn = null;
				t1 = null;
				lastVip = null;
				vipIconL = null;
				right = null;
				rightBtn = null;
				t2 = null;
				nextVip = null;
				vipIconR = null;
			vipIconTitle = null;
			curVipTitle = null;
		list1 = null;
		testTip = null;
		vipIcon2 = null;
		nVip = null;
		btnFunc = null;
		vip = null;
		overLevel = null;
			l2 = null;
			progress = null;
				progressNum = null;
			l1 = null;
		actionBn2 = null;
		descAndriod = null;
		titleAndriod = null;
			title1 = null;
			title2 = null;
				desc = null;
					tips = null;
				actionBn = null;
				percent = null;
		base.OnCellDestroyed();
	}
}
