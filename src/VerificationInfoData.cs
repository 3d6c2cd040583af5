using UnityEngine;

/// <summary>
/// 登录审核配置
/// </summary>
public class VerificationInfoData : VerificationInfoDataBase
{

}
