/*
 * Drives ambient Spine animation in the main scene. Two birds cycle: they stay hidden for a
 * 9-second countdown, then show. When bird2's current animation completes, they hide again and the
 * countdown restarts. While visible, the BirdTail and Bird2Tail transforms follow bone3 on their
 * skeletons with fixed offsets. Every 15 seconds, MIANhead001 plays idle01 or idle02 once, then
 * returns to looping. skeObj and MIANhead001 are revealed after a TaskManager timeout. Setting
 * BirdEnable to false keeps the birds hidden whatever is requested.
 */
#region
using UnityEngine;
using Spine.Unity;
using Spine;
#endregion

public class MainAnimation : MonoBehaviour
{
    public bool BirdEnable
    {
        get;
        set;
    }

    /// <summary>
    /// Bone looked up on both bird skeletons to place the tail transforms.
    /// </summary>
    const string TailAnchorBoneName = "bone3";
    SkeletonAnimation bird;
    SkeletonAnimation bird2;
    Spine.Bone birdBone;
    Spine.Bone bird2Bone;
    Transform birdTail;
    Transform bird2Tail;

    void Start()
    {
        BirdEnable = true;
        bird = transform.FindChild("bird").GetComponent<SkeletonAnimation>();
        bird2 = transform.FindChild("bird2").GetComponent<SkeletonAnimation>();
        MIANhead001 = transform.FindChild("MIANhead001").gameObject;
        MIANhead001ske = MIANhead001.GetComponent<SkeletonAnimation>();
        skeObj = transform.FindChild("skeObj").gameObject;
        bird2.state.Complete += onComplete;
        birdBone = bird.skeleton.FindBone(TailAnchorBoneName);
        bird2Bone = bird2.skeleton.FindBone(TailAnchorBoneName);

        birdTail = transform.FindChild("BirdTail");
        bird2Tail = transform.FindChild("Bird2Tail");

        // Birds start hidden; the countdown begins immediately because isStart is true.
        setBirdEnable(false);

        TaskManager.Timeout(showSpineSkeleton, 300);
    }


    void showSpineSkeleton()
    {
        if (skeObj != null)
            skeObj.gameObject.SetActive(true);
        if (MIANhead001 != null)
            MIANhead001.gameObject.SetActive(true);
    }

    void onComplete(Spine.AnimationState state, int index, int loop)
    {
        isStart = true;
        setBirdEnable(false);
        resetRandTime();
    }

    public void setBirdEnable(bool enable)
    {
        // With BirdEnable false the result is always false; with BirdEnable true it equals enable.
        bool show = !BirdEnable ? BirdEnable : enable;

		birdTail.gameObject.SetActive(show);
        bird2Tail.gameObject.SetActive(show);
		bird.gameObject.SetActive(show);
        bird2.gameObject.SetActive(show);
    }

    private float timeCD = 0;

    private float randTime = 0;

    /// <summary>
    /// True while the countdown runs; updateRandTime clears it when birds appear, and onComplete
    /// sets it again.
    /// </summary>
    private bool isStart = true;

    private void resetRandTime()
    {
        timeCD = 0;
		// randTime is a fixed 9 seconds, not a random value.
		randTime = 9;
    }

    private void updateRandTime()
    {
        if (!isStart)
            return;

        timeCD += Time.deltaTime;

        // At about 0.02 s per frame, the birds appear after roughly 450 frames, and only once per
        // cycle, since isStart is then cleared.
        if (timeCD >= randTime)
        {
            isStart = false;
            setBirdEnable(true);
        }
    }

    void Update()
	{
        if (birdTail.gameObject.activeSelf && bird2Tail.gameObject.activeSelf && birdBone != null && bird2Bone != null)
        {
			if (null != birdTail && null != bird2Tail)
			{
				// Tails sit at z = 1, with a separate fixed offset from each bird's bone.
				birdTail.position = new Vector3(birdBone.worldX, birdBone.worldY, 1) + new Vector3(-3.20f, -6.91f, 0);
				bird2Tail.position = new Vector3(bird2Bone.WorldX, bird2Bone.WorldY, 1) + new Vector3(2.49f, -6.04f, 0);
			}
        }

        updateRandTime();
        MAINtime += Time.deltaTime;

        // MAINtime resets only when the head animation was actually started, so an inactive head
        // retries every frame after 15 seconds.
        if (MAINtime >= 15)
        {
            str = "idle01";
            // The integer Random.Range(0, 2) returns 0 or 1, so each idle is equally likely.
            if (Random.Range(0, 2) == 0)
            {
                str = "idle02";
            }
            if (MIANhead001ske != null && MIANhead001.activeSelf)
            {
                MIANhead001ske.state.SetAnimation(0, str, false);
                // The zero-delay queued loop starts when the one-shot idle finishes.
                MIANhead001ske.state.AddAnimation(0, "loop", true, 0);

                MAINtime = 0;
            }
        }

        
    }

    void OnDestroy()
    {
        bird = null;
        bird2 = null;
        MIANhead001 = null;
        MIANhead001ske = null;

        birdBone = null;
        bird2Bone = null;
        birdTail = null;
        bird2Tail = null;
    }

    private float MAINtime = 0;
    private GameObject MIANhead001;
    private GameObject skeObj;
    private SkeletonAnimation MIANhead001ske;
    private string str = "idle01";
    
}
