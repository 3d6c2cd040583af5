/*
 * Shows an integer on a child UILabel, with a prefix in front of it. New values are animated from
 * the last shown value with an iTween value tween, which calls OnUpdateTween on every update.
 */
using UnityEngine;

//一个Label的数字会动的脚本
public class UINumberTween : MonoBehaviour {
	public int mData;
	private UILabel mLabel;
	public string prefix = "+";
	public float speed = 1;
	void Awake()
	{
		mLabel = this.GetComponentInChildren<UILabel>();
	}
	public void setValue(int v,bool tween = true,float delay = 0.5f)
	{
		int diff = v - mData;
		if(tween)
		{
			// With no change, or with tween false, the label is set at once.
			if(diff != 0)
			{
				iTween.ValueTo(this.gameObject,
				               iTween.Hash("from",mData,
				            "to",v,
				            "time",speed,
				            "delay",delay,
				            "onupdate","OnUpdateTween",
				            "onupdatetarget",this.gameObject));
			}
			else
			{
                OnUpdateTween(v);
			}
		}
		else
		{
			OnUpdateTween(v);
		}
	}

    private void OnUpdateTween(int value)
    {
        // Keeps the last shown value, so the next tween starts from it; for example, when mData is
        // 5, setValue(8) counts from 5 to 8 over speed seconds.
        this.mData = value;
        mLabel.text = prefix + value;
    }
}
