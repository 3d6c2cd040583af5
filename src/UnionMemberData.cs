/// <summary>
/// union_member
/// </summary>
public class UnionMemberData : UnionMemberDataBase
{
    /// <summary>
    /// Adds nothing to UnionMemberDataBase; the constructor does no extra work.
    /// </summary>
    public UnionMemberData()
    {
    }
}
