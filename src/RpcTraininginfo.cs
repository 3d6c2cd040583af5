/// <summary>
/// 修煉信息
/// </summary>
public class RpcTraininginfo : RpcTraininginfoBase
{
    public RpcTraininginfo(): base()
    {

    }

    public override void resultHandler()
    {
        // The training list is rebuilt from the reply. Types 101, 102 and 103 then take their open
        // and close times from the matching reply fields and a localized level label; any other
        // type is left as CreateList built it.
        Profile.Instance.userTrainingList = Data.CreateList<UserTrainingData>(this.getInfoData.info);
        foreach (UserTrainingData traning in Profile.Instance.userTrainingList)
        {
            switch (traning.type)
            {
                case 101:
                    traning.openTime = this.getInfoData.open101;
                    traning.closeTime = this.getInfoData.close101;
					traning.openWeeks = Localization.Get ("trainingLevel1");
                    break;
                case 102:
                    traning.openTime = this.getInfoData.open102;
                    traning.closeTime = this.getInfoData.close102;
					traning.openWeeks = Localization.Get ("trainingLevel2");
					break;
                case 103:
                    traning.openTime = this.getInfoData.open103;
                    traning.closeTime = this.getInfoData.close103;
					traning.openWeeks = Localization.Get ("trainingLevel3");
					break;
            }
        }
        base.resultHandler();
    }
}
