/*
 * Shows a shared wait indicator under UIManager.Forward. Show creates or reactivates the single
 * static instance with its icon fully transparent, then schedules delayShow through
 * TaskManager.Timeout with 500. The icon becomes visible only if Hide has not deactivated it
 * before then.
 */
using UnityEngine;

public class RpcWaitIcon : MonoBehaviour
{
	private static GameObject waitIcon;

	void OnDestory()
	{
		Destroy(waitIcon);
		waitIcon = null;
	}

	public static void Show()
	{
		// With no Forward layer there is nothing to attach to, so Show does nothing.
		if (UIManager.Forward == null)
			return;

		if (waitIcon == null)
			waitIcon = NGUITools.AddChild(UIManager.Forward, Assets.Load("UI/UIPrefabs/RpcWaitIcon") as GameObject);
		else
			waitIcon.gameObject.SetActive(true);
		UIWidget icon = ObjectUtil.Find<UIWidget>("icon", waitIcon.transform);
		icon.alpha = 0f;
		TaskManager.Timeout(delayShow, 500);
	}

	static void delayShow()
	{
		// Skips the reveal if Hide ran or the icon was destroyed during the delay.
		if (waitIcon == null || !waitIcon.gameObject.activeSelf) return;
		UIWidget icon = ObjectUtil.Find<UIWidget>("icon", waitIcon.transform);
		if(icon != null)
		{
			icon.alpha = 1f;
			var txt1 = ObjectUtil.Find<UISprite>("txt1", icon.transform);
			var txt2 = ObjectUtil.Find<UISprite>("txt2", icon.transform);
			// English shows txt2; every other language shows txt1.
			txt1.gameObject.SetActive(MainGame.instance.LanguageType != GameConst.LANGUAGE_TYPE.ENGLISH);
			txt2.gameObject.SetActive(!txt1.gameObject.activeSelf);
		}
	}

	public static void Hide()
	{
		if (waitIcon != null)
			waitIcon.gameObject.SetActive(false);
	}
}
