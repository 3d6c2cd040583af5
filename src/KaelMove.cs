/*
 * Moves a unit along a lane track. Init binds a KaelData from userSummoner by group, type and
 * side, adding the user hero or the NPC wave as members. SetData picks the lane's track and places
 * the unit, and Update walks it toward the next waypoint. The shared "kael_move", "kael_stop" and
 * "kael_save_pos" events start, halt and save every subscribed unit, and Terminate unsubscribes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class KaelMove : KaelBase
{
    protected Vector3 target;
    protected List<Vector3> tracks;
    protected Transform parent;
    protected Vector3 next;
    protected Vector3 prev;
    protected Vector3 direction;
    public KaelData kData;
    /// <summary>
    /// Units start halted until "kael_move" or Move is called.
    /// </summary>
    protected bool stoped = true;

    public void Init(int group, int type, bool isUser, int id = 0)
    {
        transform.localScale = Vector3.one * 0.6f;
        kData = Profile.Instance.userSummoner.GetKaelData(group, type, isUser);
        if (isUser)
        {
            kData.AddBrother(id);
        }
        else
        {
            AddNpcs();
        }
        SetData();

        UIEventCenter.AddEventListener("kael_move", Move);
        UIEventCenter.AddEventListener("kael_stop", Stop);
        UIEventCenter.AddEventListener("kael_save_pos", SaveStatus);
    }

    public void Init(KaelData kData)
    {
        transform.localScale = Vector3.one * 0.6f;
        this.kData = kData;
        SetData();

        UIEventCenter.AddEventListener("kael_move", Move);
        UIEventCenter.AddEventListener("kael_stop", Stop);
        UIEventCenter.AddEventListener("kael_save_pos", SaveStatus);
    }

    private void AddNpcs()
    {
        List<ChallengeNpcInfoData> list = KaelSceneUI.profile.GetChallenge().GetChallengeNPCWave(KaelConstant.KAEL_NPC);
        foreach (ChallengeNpcInfoData npc in list)
        {
            AddBrother(npc.id);
        }
    }

    public void AddBrother(int id)
    {
        kData.AddBrother(id);
    }

    public virtual void SetData()
    {
        type = kData.type;
        isUser = kData.isUser;
        // Enemy units walk the same lane track in reverse order.
        tracks = KaelSceneUI.Instance.GetTrackByType(type, KaelConstant.KAEL_NPC);
        if (!isUser)
        {
            tracks.Reverse();
        }

        if (kData.savedPosition != Vector3.zero)
        {
            // posIndex is stepped back one because ResetTrack advances it again. For example, a
            // saved index 3 becomes 2, giving prev = tracks[2], next = tracks[3] and posIndex 3;
            // the saved spot then overrides the snap.
            if (kData.posIndex > 0)
            {
                kData.posIndex--;
            }
            ResetTrack();
            transform.localPosition = kData.savedPosition;
        }
        else
        {
            transform.localPosition = tracks[kData.posIndex];
            ResetTrack();
        }
    }

    protected void ResetTrack()
    {
        // At the last waypoint nothing changes, so direction and next keep their old values.
        if (kData.posIndex == tracks.Count - 1)
        {
            return;
        }

        transform.localPosition = tracks[kData.posIndex];

        prev = tracks[kData.posIndex];
        next = tracks[kData.posIndex + 1];
        // After this, posIndex is the index of the waypoint being approached.
        kData.posIndex++;

        direction = (next - prev).normalized;
    }

    void Update()
    {
        // Moves only while not halted and while RpcBase.success is true.
        if (!stoped && RpcBase.success)
        {
            transform.Translate(direction * KaelConstant.speed * 0.001f);
            // Within about 1.1 units of the waypoint counts as arrival.
            if (Vector3.Distance(next, transform.localPosition) < 1.0999f)
            {
                ResetTrack();
            }
        }
    }

    /// <summary>
    /// Stores the current spot. For user units, it also writes each member's HP, truncated to int,
    /// with lane, group and posIndex through AddHeroStatus.
    /// </summary>
    private void SaveStatus(GameObject go = null)
    {
        kData.savedPosition = transform.localPosition;
        if (isUser)
        {
            for (int i=0; i<kData.brotherIds.Count; i ++)
            {
                int heroId = kData.brotherIds[i];
                int hp = (int)kData.GetBrotherHP(heroId);
                Profile.Instance.userSummoner.AddHeroStatus(heroId, hp, transform.localPosition, type, kData.group, kData.posIndex);
            }
        }
    }

    public void Move(GameObject go = null)
    {
        stoped = false;
    }

    public void Stop(GameObject go = null)
    {
        stoped = true;
    }
    protected override void Terminate()
    {
        base.Terminate();
        UIEventCenter.RemoveEventListener("kael_move", Move);
        UIEventCenter.RemoveEventListener("kael_stop", Stop);
        UIEventCenter.RemoveEventListener("kael_save_pos", SaveStatus);
    }
}
