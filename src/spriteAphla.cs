using UnityEngine;

/// <summary>
/// Used for apla sprite effect.
/// </summary>
public class spriteAphla : MonoBehaviour {
	//保存动作状态
	private bool isStart;
	
	//动作方向 true 渐显 false 渐隐
	private bool dir;

	//动作精灵
	private UIWidget mSprite;
	// Use this for initialization
	void Start () {
		// Cached once here; without a UIWidget, Update never animates.
		mSprite = GetComponent<UIWidget>();
	}
	
	// Update is called once per frame
	void Update () {
		if (mSprite == null)
			return;
		// dir starts false, so fading begins downward; alpha steps 0.01 per frame between 0.1 and
		// 1, about 90 frames each way.
		if (isStart){
			var color = mSprite.color;
			if (dir){
				color.a += 0.01f ;
				mSprite.color = color;
				if (mSprite.color.a >= 1){
					dir = false;
				}
			}else{
				color.a -= 0.01f;
				mSprite.color = color;
				if (mSprite.color.a <= 0.1){
					dir = true;
				}
			}
		}
	}

	/// <summary>
	/// 获得Apha动画状态.
	/// </summary>
	/// <returns><c>true</c> if this instance is start; otherwise, <c>false</c>.</returns>
	public bool getStatus() {
		return isStart;
	}

	/// <summary>
	/// 启动Aphla动画
	/// </summary>
	public void setStart() {
		isStart = true;
	}

	/// <summary>
	/// 停止Aphla动画.
	/// </summary>
	public void setStop() {
		isStart = false;
	}
}
