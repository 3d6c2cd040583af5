/// <summary>
/// Extends SkillActionInfoDataBase with a public type field defaulting to 1.
/// </summary>
public class SkillActionInfoData : SkillActionInfoDataBase {
    public int type = 1;
}
