/// <summary>
/// Sends a new union declaration; on failure the open member panel's input is reset to the stored
/// declaration.
/// </summary>
public class RpcUnionsetdeclaration : RpcUnionsetdeclarationBase
{
	public RpcUnionsetdeclaration(string declaration) : base(declaration)
	{
	}

	public override void resultHandler()
	{
		base.resultHandler();
	}

	public override void failHandler(string error)
	{
		if (UnionMemberPanel.instance)
		{
			UnionMemberPanel.instance.inputItem.value = Profile.Instance.userUnion.unions.declaration;
		}
	}
}
