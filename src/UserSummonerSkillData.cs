/// <summary>
/// 回城传送用户数据
/// </summary>
public class UserSummonerSkillData : UserSummonerSkillDataBase {

}
