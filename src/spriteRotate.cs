using UnityEngine;

/// <summary>
/// Used for sprite rotate and aphla
/// </summary>
public class spriteRotate : MonoBehaviour {
	//动作状态
	private bool isRotate;

	//动作方向 true 渐显 false 渐隐
	private bool dir;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(isRotate) {
			// Turns one degree about z per frame, so speed follows frame rate.
			transform.Rotate (new Vector3(0,0,1)) ;
			var mSprite = GetComponent<UISprite>();
			var color = mSprite.color;
			// As in spriteAphla, fading starts downward and swings alpha between 0.1 and 1.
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
	/// Gets the status of rotate.
	/// </summary>
	/// <returns><c>true</c>if this instance is start; otherwise, <c>false</c>.</returns>
	public bool getStatus() {
		return isRotate;
	}
	
	/// <summary>
	/// Starts the rotate .
	/// </summary>
	public void setStart() {

		isRotate = true;
		// Each start resets scale to one.
		gameObject.transform.localScale = Vector3.one;
	}

	/// <summary>
	/// Stops the rotate.
	/// </summary>
	public void setStop() {
		isRotate = false;
	}
}
