/// <summary>
/// buffShield.type: skillFx lets type 1 absorb both damage kinds, 2 physical only, 3 magic only.
/// </summary>
public enum SHILED_TYPE
{
    PHYSICAL = 2
}
