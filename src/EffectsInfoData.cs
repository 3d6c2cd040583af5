/*
 * Adds no members to EffectsInfoDataBase; StaticData stores these in heroEffectDicitonry.
 */
using UnityEngine;

public class EffectsInfoData : EffectsInfoDataBase
{
    public EffectsInfoData() { }
}
