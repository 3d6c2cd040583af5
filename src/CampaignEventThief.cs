/*
 * Records Time.time in timepoint whenever a press begins on this object.
 */
using UnityEngine;

public class CampaignEventThief : MonoBehaviour {
    float timepoint;
    void OnPress(bool v) {
        if (v) {
            timepoint = Time.time;
        }
    }
}
