/*
 * Runs once in Awake and enlarges the attached camera's orthographic size when the screen is
 * narrower than standard_width by standard_height, in proportion to the difference.
 */
using UnityEngine;

public class UICameraAdjustor : MonoBehaviour 
{
	public Camera mCamera = null;
	public float standard_width = 960;
	public float standard_height = 640;

	void Awake()
	{
		mCamera = this.camera;
		handler();
	}

	void handler()
	{
		//获取当前分辨率和目标分辨率比例
		float resource_width = Screen.width;
		float resource_height = Screen.height;
		float target_orthographicSize = 0.0f;
		float target_aspect = standard_width / standard_height;
		float resource_aspect = resource_width / resource_height;
		// Example: 960/640 gives 1.5 and a 1024x768 screen gives 1.333, so the size becomes 1.125.
		// Equal or wider screens leave the size unchanged.
		if(resource_aspect < target_aspect)
		{
			target_orthographicSize = (target_aspect / resource_aspect);
			mCamera.orthographicSize = target_orthographicSize;
		}
	}
}
