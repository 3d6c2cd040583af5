/// <summary>
/// Keeps the requested icon and, once the server accepts it, writes it to the union and redraws the
/// member panel.
/// </summary>
public class RpcUnionseticon : RpcUnionseticonBase
{
	private string itemdata;

	public RpcUnionseticon(string unionIcon) : base(unionIcon)
	{
		this.itemdata = unionIcon;
	}

	public override void resultHandler()
	{
		Profile.Instance.userUnion.unions.unionIcon = this.itemdata;
		if (UnionMemberPanel.instance)
		{
			UnionMemberPanel.instance.refresh();
		}
		base.resultHandler();
	}
}
