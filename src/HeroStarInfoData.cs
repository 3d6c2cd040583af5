/// <summary>
/// hero_star
/// </summary>
public class HeroStarInfoData : HeroStarInfoDataBase
{

	public HeroStarInfoData()
    {
    }

	/// <summary>
	/// Types 0 to 3 pick the hp, dmg, armor and power additions; any other type returns mrAddition.
	/// </summary>
	public float getAddition(int type)
	{
		if (type == 0)
			return this.hpAddition;
		else if (type == 1)
			return this.dmgAddition;
		else if (type == 2)
			return this.armorAddition;
		else if (type == 3)
			return this.powerAddition;
		else
			return this.mrAddition;
	}
  
	
}
