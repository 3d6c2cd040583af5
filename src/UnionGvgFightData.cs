/// <summary>
/// club_gvg_Fight
/// </summary>
public class UnionGvgFightData : UnionGvgFightDataBase
{
    /// <summary>
    /// Adds nothing to UnionGvgFightDataBase; the constructor does no extra work.
    /// </summary>
    public UnionGvgFightData()
    {
    }

	
}
