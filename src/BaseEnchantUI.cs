/// <summary>
/// Binds the EnchantUI prefab's widgets to fields, organised under the tipsContain, heroContain and
/// bottomContain children. heroContain holds the hero button, six equipment cells and an equipment
/// description block. bottomContain holds a list, which gets its cell prefab and OnContentUpdate
/// callback here, along with the price label, the enchant button and a slider group of level
/// labels. Every button is wired to the shared ButtonClickHandler, and the base initializer runs
/// after all lookups. OnCellDestroyed clears each field before the base teardown.
/// </summary>
public class BaseEnchantUI : UIBase {
	public UILabel tipsLabel;
	public UnityEngine.Transform npcIcon;
	public UIZoomButton btnChooseHero;
	public UIEventListener btnChooseHeroListener;
	public UIGroup equipGroup;
	public EnchantEquipRender equipgcell0;
	public EnchantEquipRender equipgcell1;
	public EnchantEquipRender equipgcell2;
	public EnchantEquipRender equipgcell3;
	public EnchantEquipRender equipgcell4;
	public EnchantEquipRender equipgcell5;
	public UnityEngine.Transform equipDesc;
	public UILabel equipName;
	public UILabel enchanted;
	public UILabel descLabel;
	public UILabel labelHeroName;
	public UIHeroIcon heroIcon;
	public UISprite whoIcon;
	public UILoopDraggablePanel list;
	public UILabel price;
	public UIZoomButton btnEnchant;
	public UIEventListener btnEnchantListener;
	public UnityEngine.Transform sliderGroup;
	public UILabel levelNow;
	public UILabel levelNext;
	public UILabel labelState;
	public UISlider sliderEnchant;
	public UILabel deltaNumber;
	public UIZoomButton ruleBN;
	public UIEventListener ruleBNListener;
	public UIZoomButton closeBN;
	public UIEventListener closeBNListener;

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips=null) {
		var transform = base.transform;
		LoadUIPrefab(assetId!=null?assetId:"UI/UIPrefabs/EnchantUI", transform, true);
		// Paths begin with a container name such as tipsContain, which has no field of its own and
		// only serves as part of the path.
		this.tipsLabel = ObjectUtil.Find<UILabel>("tipsContain/tipsLabel", transform);
		this.npcIcon = ObjectUtil.Find<UnityEngine.Transform>("tipsContain/NpcIcon", transform);
		this.btnChooseHero = ObjectUtil.Find<UIZoomButton>("heroContain/btnChooseHero", transform);
		if(btnChooseHero!=null){
			btnChooseHeroListener = UIEventListener.Get(btnChooseHero.gameObject);
			btnChooseHeroListener.onClick=ButtonClickHandler;
		}
		this.equipGroup = ObjectUtil.Find<UIGroup>("heroContain/equipGroup", transform);
		// The six equipment cells are separate fields numbered 0 to 5 rather than an array, so
		// code that walks them has to name each field.
		this.equipgcell0 = ObjectUtil.Find<EnchantEquipRender>("heroContain/equipGroup/equipgcell0", transform);
		this.equipgcell1 = ObjectUtil.Find<EnchantEquipRender>("heroContain/equipGroup/equipgcell1", transform);
		this.equipgcell2 = ObjectUtil.Find<EnchantEquipRender>("heroContain/equipGroup/equipgcell2", transform);
		this.equipgcell3 = ObjectUtil.Find<EnchantEquipRender>("heroContain/equipGroup/equipgcell3", transform);
		this.equipgcell4 = ObjectUtil.Find<EnchantEquipRender>("heroContain/equipGroup/equipgcell4", transform);
		this.equipgcell5 = ObjectUtil.Find<EnchantEquipRender>("heroContain/equipGroup/equipgcell5", transform);
		// equipDesc is kept as a Transform, and its name, enchanted and description labels are
		// found through paths beneath it.
		this.equipDesc = ObjectUtil.Find<UnityEngine.Transform>("heroContain/equipDesc", transform);
		this.equipName = ObjectUtil.Find<UILabel>("heroContain/equipDesc/equipName", transform);
		this.enchanted = ObjectUtil.Find<UILabel>("heroContain/equipDesc/enchanted", transform);
		this.descLabel = ObjectUtil.Find<UILabel>("heroContain/equipDesc/descLabel", transform);
		this.labelHeroName = ObjectUtil.Find<UILabel>("heroContain/labelHeroName", transform);
		this.heroIcon = ObjectUtil.Find<UIHeroIcon>("heroContain/HeroIcon", transform);
		this.whoIcon = ObjectUtil.Find<UISprite>("heroContain/WhoIcon", transform);
		// The list is used right away without a null check, so bottomContain/List must exist in
		// the prefab or the next line throws.
		this.list = ObjectUtil.Find<UILoopDraggablePanel>("bottomContain/List", transform);
		// PrefabPath is set here, ahead of base.Initialite, naming the cell prefab the list uses.
		this.list.PrefabPath = @"Cell/EnchantUI_List_Cell";
		// Subscribing with += keeps any callbacks already on the event and adds OnContentUpdate to
		// them.
		this.list.onContentUpdate += OnContentUpdate;
		// Price and btnEnchant sit under execGroup, which, like the other containers here, gets no
		// field.
		this.price = ObjectUtil.Find<UILabel>("bottomContain/execGroup/Price", transform);
		this.btnEnchant = ObjectUtil.Find<UIZoomButton>("bottomContain/execGroup/btnEnchant", transform);
		if(btnEnchant!=null){
			btnEnchantListener = UIEventListener.Get(btnEnchant.gameObject);
			btnEnchantListener.onClick=ButtonClickHandler;
		}
		// sliderGroup is kept as a Transform, so the whole block of level labels, slider and delta
		// label can be moved or toggled through one reference.
		this.sliderGroup = ObjectUtil.Find<UnityEngine.Transform>("bottomContain/sliderGroup", transform);
		this.levelNow = ObjectUtil.Find<UILabel>("bottomContain/sliderGroup/levelNow", transform);
		this.levelNext = ObjectUtil.Find<UILabel>("bottomContain/sliderGroup/levelNext", transform);
		this.labelState = ObjectUtil.Find<UILabel>("bottomContain/sliderGroup/labelState", transform);
		this.sliderEnchant = ObjectUtil.Find<UISlider>("bottomContain/sliderGroup/sliderEnchant", transform);
		this.deltaNumber = ObjectUtil.Find<UILabel>("bottomContain/sliderGroup/deltaNumber", transform);
		// ruleBN and closeBN are looked up at the root, outside all three containers.
		this.ruleBN = ObjectUtil.Find<UIZoomButton>("ruleBN", transform);
		if(ruleBN!=null){
			ruleBNListener = UIEventListener.Get(ruleBN.gameObject);
			ruleBNListener.onClick=ButtonClickHandler;
		}
		this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", transform);
		if(closeBN!=null){
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick=ButtonClickHandler;
		}
		
		// The base initializer runs after the list has been configured and every field has been
		// bound.
		base.Initialite(buttonType, tips);
			}

	protected override void OnCellDestroyed() {
		this.tipsLabel = null;
		this.npcIcon = null;
		this.btnChooseHero = null;
		this.equipGroup = null;
		this.equipgcell0 = null;
		this.equipgcell1 = null;
		this.equipgcell2 = null;
		this.equipgcell3 = null;
		this.equipgcell4 = null;
		this.equipgcell5 = null;
		this.equipDesc = null;
		this.equipName = null;
		this.enchanted = null;
		this.descLabel = null;
		this.labelHeroName = null;
		this.heroIcon = null;
		this.whoIcon = null;
		this.list = null;
		this.price = null;
		this.btnEnchant = null;
		this.sliderGroup = null;
		this.levelNow = null;
		this.levelNext = null;
		this.labelState = null;
		this.sliderEnchant = null;
		this.deltaNumber = null;
		this.ruleBN = null;
		this.closeBN = null;
		
		// The base teardown runs only after all the widget references above have been cleared.
		base.OnCellDestroyed();
	}
}
