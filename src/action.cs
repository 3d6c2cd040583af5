/// <summary>
/// The player status values that player.MovesAndCoefficients.cs names; each is the number
/// player.SkillsAndUpdate.cs's Update branches on for that state.
/// </summary>
public enum action
{
    move = 1,       // walking toward tmpGo
    jump = 3,       // on the myBezier arc from objJump
    dead = 4,
    movePre = 7,    // walking to the target point that move(Vector3) sets
    attached = 8    // carried along a buff's arc
}
