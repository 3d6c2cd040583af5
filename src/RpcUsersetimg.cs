/// <summary>
/// After the server takes the new image, stores it on the user and redraws it on the main screen
/// and in the corps info popup when they are open.
/// </summary>
public class RpcUsersetimg : RpcUsersetimgBase
{
	private string itemdata;

	public RpcUsersetimg(string img) : base(img)
	{
		this.itemdata = img;
	}

	public override void resultHandler()
	{
		Profile.Instance.user.imgurl = this.itemdata;
		if (MainUI.instance)
		{
			MainUI.instance.refreshInfo();
		}
		if (CorpsInfoPopup.instance)
		{
			CorpsInfoPopup.instance.refreshImg(this.itemdata);
		}
		base.resultHandler();
	}
}
