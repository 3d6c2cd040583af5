/*
 * Spawns a shadow object from the shadows/shadow resource and keeps it at the parent's position,
 * widening it while the tracked Spine hip bone is above its recorded height and narrowing it
 * otherwise. Construct it once per parent, call update each frame, then call Destroy to release
 * the object.
 */
using System;
using Spine;
using UnityEngine;

public class shadowTrace
{
	public float addStep = 0.1f;

	public float reduceStep = 0.1f;

	private const float MAX_SHADOW_SCALE = 6f;

	private const float SHADOW_SCALE_Z = 2f;

	public GameObject shadow;

	public Bone hipBone;

	public GameObject parent;

	private Vector3 hipBoneInitPos;

	private int shadowChangeCount;

	private float shadowScale;

	public shadowTrace(GameObject p, Vector3 pos, Bone bone)
	{
		shadow = UnityEngine.Object.Instantiate(Resources.Load("shadows/shadow"), pos, Quaternion.identity) as GameObject;
		hipBone = bone;
		parent = p;
		if (hipBone != null)
		{
			hipBoneInitPos = new Vector3(hipBone.WorldX, hipBone.worldY, 0f);
		}
		shadowScale = ((Component)parent.transform).GetComponent<BoxCollider>().size.x;
		// Raises the base width to at least 3, so a narrower collider still gets a shadow of width
		// 3; a size.x of 1.5 becomes 3.
		shadowScale = ((!(shadowScale < 3f)) ? shadowScale : 3f);
		shadow.transform.localScale = new Vector3(shadowScale, 2f, shadowScale);
	}

	public void update(float t)
	{
		if (!(shadow == null))
		{
			shadow.transform.position = parent.transform.position;
			if (hipBone != null)
			{
				if (shadowChangeCount % 4 == 0)
				{
					float num;
					if (hipBone.worldY > hipBoneInitPos.y)
					{
						Vector3 localScale = shadow.transform.localScale;
						num = localScale.x + addStep;
						// Growth stops at 6, so 5.95 plus 0.1 is held at 6.
						num = ((!(num > 6f)) ? num : 6f);
					}
					else
					{
						num = shadow.transform.localScale.x - reduceStep;
						num = ((!(num < shadowScale)) ? num : shadowScale);
					}
					shadow.transform.localScale = new Vector3(num, 2f, num);
				}
				else
				{
					shadowChangeCount++;
					hipBoneInitPos.x = hipBone.WorldX;
					hipBoneInitPos.y = hipBone.worldY;
				}
			}
		}
	}

	public void Destroy()
	{
		hipBone = null;
		parent = null;
		UnityEngine.Object.Destroy(shadow);
		shadow = null;
	}
}
