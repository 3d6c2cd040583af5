/// <summary>
/// Adds nothing to CircusAwardInfoDataBase, so all of its data is inherited.
/// </summary>
public class CircusAwardInfoData : CircusAwardInfoDataBase {
}
