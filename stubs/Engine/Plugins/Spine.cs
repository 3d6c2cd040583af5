// Stand-in for the Spine runtime (spine-csharp 2.x-era) and spine-unity's SkeletonRenderer and
// SkeletonAnimation. There is no skeleton data here, so nothing is drawn and every animation lasts
// Animation.DefaultDuration seconds; the animation state still runs as in Spine: tracks advance
// each frame, Complete is raised at the end of each play (each loop for looping ones), queued
// animations follow the current one, and a finished non-looping animation leaves its track empty.
// Bones are made on demand and stay at the origin.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class Animation
    {
        /// <summary>How long every animation lasts, in seconds (the stand-in's own setting).</summary>
        public static float DefaultDuration = 1f;

        public Animation(string name, float duration) { Name = name; Duration = duration; }

        public string Name { get; private set; }
        public float Duration { get; private set; }
    }

    public class TrackEntry
    {
        internal TrackEntry next;
        internal float delay;
        internal bool loop;

        public Animation Animation { get; internal set; }
        /// <summary>Seconds played so far (not wrapped for loops).</summary>
        public float Time { get; internal set; }
        /// <summary>The time the track had when it was last applied, at the end of the last update.</summary>
        public float LastTime { get; internal set; }
        public float EndTime { get { return Animation.Duration; } }
        public bool Loop { get { return loop; } }
    }

    public class AnimationState
    {
        public delegate void CompleteDelegate(AnimationState state, int trackIndex, int loopCount);

        public event CompleteDelegate Complete;

        readonly List<TrackEntry> tracks = new List<TrackEntry>();

        public TrackEntry GetCurrent(int trackIndex) { return trackIndex < tracks.Count ? tracks[trackIndex] : null; }

        void SetCurrent(int trackIndex, TrackEntry entry)
        {
            while (tracks.Count <= trackIndex) tracks.Add(null);
            tracks[trackIndex] = entry;
        }

        static TrackEntry NewEntry(string animationName, bool loop)
        {
            return new TrackEntry { Animation = new Animation(animationName, Animation.DefaultDuration), loop = loop };
        }

        /// <summary>Plays the animation now on the track, dropping the current and queued ones.</summary>
        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            TrackEntry entry = NewEntry(animationName, loop);
            SetCurrent(trackIndex, entry);
            return entry;
        }

        /// <summary>
        /// Queues the animation after the last one on the track. It starts delay seconds after the
        /// previous one started; a delay of 0 or less counts from the previous one's end.
        /// </summary>
        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            TrackEntry entry = NewEntry(animationName, loop);
            TrackEntry last = GetCurrent(trackIndex);
            if (last == null)
            {
                SetCurrent(trackIndex, entry);
                return entry;
            }
            while (last.next != null) last = last.next;
            if (delay <= 0) delay += last.EndTime;
            entry.delay = delay;
            last.next = entry;
            return entry;
        }

        /// <summary>Advances every track by delta seconds, raising Complete and moving to queued animations.</summary>
        public void Update(float delta)
        {
            for (int i = 0; i < tracks.Count; i++)
            {
                TrackEntry current = tracks[i];
                if (current == null) continue;
                float before = current.Time, end = current.EndTime;
                current.Time = before + delta;
                bool completed = current.loop
                    ? end > 0 && (int)(current.Time / end) > (int)(before / end)
                    : before < end && current.Time >= end;
                if (completed && Complete != null)
                    Complete(this, i, end > 0 ? (int)(current.Time / end) : 1);
                if (tracks[i] != current) continue; // the handler set a new animation
                current.LastTime = current.Time;
                TrackEntry next = current.next;
                if (next != null)
                {
                    if (current.Time >= next.delay)
                    {
                        next.Time = next.LastTime = current.Time - next.delay;
                        tracks[i] = next;
                    }
                }
                else if (!current.loop && current.Time >= end)
                    tracks[i] = null;
            }
        }
    }

    public class Bone
    {
        public float worldX, worldY, worldRotation, worldScaleX = 1f, worldScaleY = 1f;

        public float WorldX { get { return worldX; } }
        public float WorldY { get { return worldY; } }
        public float WorldRotation { get { return worldRotation; } }
        public float WorldScaleX { get { return worldScaleX; } }
    }

    public class Skeleton
    {
        readonly Dictionary<string, Bone> bones = new Dictionary<string, Bone>();

        /// <summary>The slots in drawing order; empty, as there is no skeleton data.</summary>
        public List<Slot> DrawOrder { get; } = new List<Slot>();

        public Bone FindBone(string boneName)
        {
            Bone bone;
            if (!bones.TryGetValue(boneName, out bone)) bones[boneName] = bone = new Bone();
            return bone;
        }
    }

    public class Slot
    {
        public Attachment attachment;
    }

    public class Attachment { }

    public class RegionAttachment : Attachment { public object RendererObject { get; set; } }
    public class MeshAttachment : Attachment { public object RendererObject { get; set; } }
    public class SkinnedMeshAttachment : Attachment { public object RendererObject { get; set; } }

    public class AtlasRegion { public AtlasPage page; }
    public class AtlasPage { public object rendererObject; }
}

namespace Spine.Unity
{
    public class SkeletonRenderer : MonoBehaviour
    {
        public Skeleton skeleton = new Skeleton();

        /// <summary>
        /// spine-unity's [RequireComponent(MeshFilter, MeshRenderer)], and the atlas material it
        /// puts on the renderer: a blank one, as there is no atlas here.
        /// </summary>
        public virtual void Awake()
        {
            if (GetComponent<MeshFilter>() == null) gameObject.AddComponent<MeshFilter>();
            MeshRenderer meshRenderer = GetComponent<MeshRenderer>() ?? gameObject.AddComponent<MeshRenderer>();
            if (meshRenderer.sharedMaterial == null) meshRenderer.sharedMaterial = new Material((Shader)null) { name = "atlas" };
        }

        /// <summary>Builds the skeleton's mesh in Unity; there is nothing to draw here.</summary>
        public virtual void LateUpdate() { }
    }
}

/// <summary>
/// spine-unity's SkeletonAnimation, in the global namespace because some callers use it without
/// importing Spine.Unity.
/// </summary>
public class SkeletonAnimation : Spine.Unity.SkeletonRenderer
{
    public Spine.AnimationState state = new Spine.AnimationState();
    public float timeScale = 1f;

    public virtual void Update()
    {
        state.Update(Time.deltaTime * timeScale);
    }
}
