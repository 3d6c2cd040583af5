/*
 * Replaces Profile.magicFindData with the decoded defeat-demon state. Unlike most sibling
 * handlers, this one runs the base handler before updating the profile.
 */
using ProtoBuf;

    public class RpcActivitygetdefeatdemoninfo : RpcActivitygetdefeatdemoninfoBase
    {
        public RpcActivitygetdefeatdemoninfo(int aId):base(aId)
        {

        }
		public override void resultHandler()
		{
			base.resultHandler();
            Profile.Instance.magicFindData = new DefeatDemonActivityData();
            Profile.Instance.magicFindData = Data.CreateObject<DefeatDemonActivityData>(getInfoData.defeatDemonActivity);
        }
    }
