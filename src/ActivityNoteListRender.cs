using UnityEngine;

/// <summary>
/// One line of MagicFindUI's fight notes (the colored text RpcActivitydefeatdemonfight writes into
/// Profile.activityNotes), shown in "noteTxt".
/// </summary>
public class ActivityNoteListRender : UITemplate
{
	private UILabel noteTxt;

	protected override void Initialite()
	{
		base.Initialite();
		noteTxt = ObjectUtil.Find<UILabel>("noteTxt", transform);
	}

	protected override void OnDataChange(object data)
	{
		base.OnDataChange(data);
		noteTxt.text = data as string ?? string.Empty;
	}
}
