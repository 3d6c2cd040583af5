/*
 * Builds a tutorial lineup of heroes and enemies from fixed id arrays. The first two hero slots
 * are chosen by country: 1, 2, or anything else. Each id is turned into a list entry through
 * GuideManager.addHero.
 */
using System.Collections;

public class GuideHeroInfo:Data {

	public string	specbackImg;
	public ArrayList heros;
	public ArrayList enemys;
	public int		country;

	/// <summary>
	/// These are per-instance initialisers, so every object starts from these values before
	/// setCountry overwrites hero slots 0 and 1.
	/// </summary>
	private int[]	herosIds = {0,0,8,24,3};
	private int[]   enemysIds = {34,28,2,35,38};

	public GuideHeroInfo(int c){
		specbackImg = "tianxiadaluan";
		country = c;
		// Must run before GenerateHeros so the country-specific ids are used.
		setCountry();
		heros = GenerateHeros (herosIds);
		enemys = GenerateHeros (enemysIds);
	}

	public void setCountry()
	{
		if (country == 1) {
			herosIds[0] = 1;
			herosIds[1] = 17;

		} else if (country == 2) {
			herosIds[0] = 11;
			herosIds[1] = 9;
		} else {
			herosIds[0] = 5;
			herosIds[1] = 10;
		}
	}

	private ArrayList  GenerateHeros(int[] l)
	{
		ArrayList list = new ArrayList ();
		for (int i = 0; i < l.Length; i++) {
			list.Add(GuideManager.addHero(l[i]));
		}

		return list;
	}

}
