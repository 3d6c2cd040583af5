using UnityEngine;
using System.Collections;

/// <summary>
/// The once-a-day picture notice from the user load (Profile.informPopupData): loads its picture
/// from imgUrl; closing it goes on to the sign-in check.
/// </summary>
public class InformPopupUI : BaseInformPopup, IModal
{
	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.SHOW);
		PopData pop = Profile.Instance.informPopupData;
		if (pop != null && !string.IsNullOrEmpty(pop.imgUrl))
		{
			StartCoroutine(loadPicture(pop.imgUrl));
		}
	}

	private IEnumerator loadPicture(string url)
	{
		WWW www = new WWW(url);
		while (!www.isDone)
		{
			yield return null;
		}
		if (string.IsNullOrEmpty(www.error) && picImg != null)
		{
			picImg.mainTexture = www.texture;
		}
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBN.gameObject)
		{
			UIManager.Close(this);
			if (MainUI.instance)
			{
				MainUI.instance.refreshSign();
			}
		}
	}
}
