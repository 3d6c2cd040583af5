using UnityEngine;

/// <summary>
/// Text with NGUI's inline markup, shown by the UILabel on the same object.
/// </summary>
public class UIRichText : MonoBehaviour
{
	private string mText = string.Empty;

	public string text
	{
		get { return mText; }
		set
		{
			mText = value;
			UILabel label = GetComponent<UILabel>();
			if (label != null)
				label.text = value;
		}
	}
}
