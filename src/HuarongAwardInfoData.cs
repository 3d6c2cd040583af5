/// <summary>
/// huarong_award
/// </summary>
public class HuarongAwardInfoData : HuarongAwardInfoDataBase
{
    public HuarongAwardInfoData()
    {
    }

    public UserHuarongdaoData getdataInfo() { 
        // Returns the player's record with the same id, or null if there is none.
        return Profile.Instance.userHuarongdao.Find(delegate (UserHuarongdaoData item){
            return item.id == this.id;
        });
    }
    
    public string getBoxPrestr ()
    {
        return "baoxiang_hrd";
    }

    public int getBoxId() {
        // Indexed by id−1, so id must be 1 to 15; id 3 gives box 2.
        int[] boxId = new int[]{1, 1, 2, 1, 1, 2, 1, 1, 2, 1, 1, 2, 1, 1, 3};
        return boxId[this.id-1];
    }
  
	
}
