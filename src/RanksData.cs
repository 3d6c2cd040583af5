/*
 * getHeros refills HeroFive from cheros, where ';' separates heroes and each entry is
 * id:rank:level:star. "5:2:30:3" gives hero 5, rank 2, level 30, star 3.
 */
using System;
using System.Collections.Generic;





/// <summary>
/// ranks
/// </summary>
public class RanksData : RanksDataBase
{
	public List<UserHeroData> HeroFive;

    public RanksData()
    {
		HeroFive= new List<UserHeroData>();
    }
	public void getHeros(){
		if(HeroFive.Count>0)
			HeroFive.Clear();
	    string tt = this.cheros;
		string[] te=tt.Split(new char[] {';'});

		for(int i=0;i<te.Length;i++){
			UserHeroData th=new UserHeroData();
			th=SetUp(te[i]);
			if(th!=null)
			HeroFive.Add(th);
		}


	}
	public UserHeroData SetUp(string s){
		UserHeroData th=new UserHeroData();

		string[] te=s.Split(new char[] {':'});
		// Any entry without exactly four fields, such as an empty one, yields null, and getHeros
		// skips it.
		if (te.Length != 4)
		{
			return null;
		}
		th.id=int.Parse(te[0]);
		th.rank=int.Parse(te[1]);
		th.level=int.Parse(te[2]);
		th.star=int.Parse(te[3]);
		return th;
	}
}
