/*
 * Declares the campaign request and response messages as protobuf-net contracts with the same
 * layout as the other message files. Requests use eight shared fields at tags 1 to 8, with
 * arguments from tag 9. Responses put serverTime, ret and retmsg at tags 1 to 3, with payload from
 * tag 4. The reward and sweep responses carry several ItemDataBase lists next to plain int and
 * string values, and each is decoded on its own by tag.
 */
using System.Collections.Generic;
using ProtoBuf;

    [ProtoContract]
    public class CampaignaddfightimeReturnBase : Data 
    {
        [ProtoMember(1)]
	    public int serverTime = default(int);

        [ProtoMember(2)]
	    public int ret = default(int);

        [ProtoMember(3)]
	    public string retmsg = default(string);

        /// <summary>
        /// cost is an int at tag 4; a zero cost is omitted when written, so a receiver cannot tell
        /// zero from absent.
        /// </summary>
        [ProtoMember(4)]
	    public int cost = default(int);
    }

    [ProtoContract]
    public class CampaignaddfightimeSendBase : Data 
    {
        [ProtoMember(1)]
	    public string version = default(string);

        [ProtoMember(2)]
	    public string single = default(string);

        [ProtoMember(3)]
	    public int reconnect = default(int);

        [ProtoMember(4)]
	    public string deviceId = default(string);

        [ProtoMember(5)]
	    public string opc = default(string);

        [ProtoMember(6)]
	    public string package = default(string);

        [ProtoMember(7)]
	    public string device_id = default(string);

        [ProtoMember(8)]
	    public int newHandStep = default(int);

        [ProtoMember(9)]
	    public int id = default(int);

    }
	
    /// <summary>
    /// This request has the same shape as the addfightime request: the shared eight fields plus id
    /// at tag 9.
    /// </summary>
    [ProtoContract]
    public class CampaignfightSendBase : Data 
    {
        [ProtoMember(1)]
	    public string version = default(string);

        [ProtoMember(2)]
	    public string single = default(string);

        [ProtoMember(3)]
	    public int reconnect = default(int);

        [ProtoMember(4)]
	    public string deviceId = default(string);

        [ProtoMember(5)]
	    public string opc = default(string);

        [ProtoMember(6)]
	    public string package = default(string);

        [ProtoMember(7)]
	    public string device_id = default(string);

        [ProtoMember(8)]
	    public int newHandStep = default(int);

        [ProtoMember(9)]
	    public int id = default(int);

    }
	
    [ProtoContract]
    public class CampaigninfoSendBase : Data 
    {
        [ProtoMember(1)]
	    public string version = default(string);

        [ProtoMember(2)]
	    public string single = default(string);

        [ProtoMember(3)]
	    public int reconnect = default(int);

        [ProtoMember(4)]
	    public string deviceId = default(string);

        [ProtoMember(5)]
	    public string opc = default(string);

        [ProtoMember(6)]
	    public string package = default(string);

        [ProtoMember(7)]
	    public string device_id = default(string);

        [ProtoMember(8)]
	    public int newHandStep = default(int);

    }
	
    [ProtoContract]
    public class CampaignrewardReturnBase : Data 
    {
        [ProtoMember(1)]
	    public int serverTime = default(int);

        [ProtoMember(2)]
	    public int ret = default(int);

        [ProtoMember(3)]
	    public string retmsg = default(string);

        /// <summary>
        /// reward and atydrop are separate lists at tags 4 and 5; each starts empty, so readers can
        /// iterate without a null check.
        /// </summary>
        [ProtoMember(4)]
	    public List<ItemDataBase> reward = new List<ItemDataBase>();

        [ProtoMember(5)]
	    public List<ItemDataBase> atydrop = new List<ItemDataBase>();

        /// <summary>
        /// expt, exph, gold and energy are independent ints at tags 6 to 9; nothing here derives
        /// one from another or limits their range.
        /// </summary>
        [ProtoMember(6)]
	    public int expt = default(int);

        [ProtoMember(7)]
	    public int exph = default(int);

        [ProtoMember(8)]
	    public int gold = default(int);

        [ProtoMember(9)]
	    public int energy = default(int);

        /// <summary>
        /// shop is a string at tag 10 and decodes as null when absent.
        /// </summary>
        [ProtoMember(10)]
	    public string shop = default(string);

        /// <summary>
        /// allstar closes the message at tag 11, so a new field needs tag 12 or higher to avoid a
        /// clash.
        /// </summary>
        [ProtoMember(11)]
	    public int allstar = default(int);

    }

    [ProtoContract]
    public class CampaignrewardSendBase : Data 
    {
        [ProtoMember(1)]
	    public string version = default(string);

        [ProtoMember(2)]
	    public string single = default(string);

        [ProtoMember(3)]
	    public int reconnect = default(int);

        [ProtoMember(4)]
	    public string deviceId = default(string);

        [ProtoMember(5)]
	    public string opc = default(string);

        [ProtoMember(6)]
	    public string package = default(string);

        [ProtoMember(7)]
	    public string device_id = default(string);

        [ProtoMember(8)]
	    public int newHandStep = default(int);

        [ProtoMember(9)]
	    public int id = default(int);

        /// <summary>
        /// win, score and wkill follow id at tags 10 to 12. All are plain ints, so any meaning of
        /// their values is set outside this class.
        /// </summary>
        [ProtoMember(10)]
	    public int win = default(int);

        [ProtoMember(11)]
	    public int score = default(int);

        [ProtoMember(12)]
	    public int wkill = default(int);

    }
	
    [ProtoContract]
    public class CampaignsweepReturnBase : Data 
    {
        [ProtoMember(1)]
	    public int serverTime = default(int);

        [ProtoMember(2)]
	    public int ret = default(int);

        [ProtoMember(3)]
	    public string retmsg = default(string);

        [ProtoMember(4)]
	    public int expt = default(int);

        [ProtoMember(5)]
	    public int cost = default(int);

        [ProtoMember(6)]
	    public int gold = default(int);

        /// <summary>
        /// shop here is tag 7, not tag 10 as in CampaignrewardReturnBase, so the same field name
        /// maps to different tags in the two responses.
        /// </summary>
        [ProtoMember(7)]
	    public string shop = default(string);

        /// <summary>
        /// reward1 through reward10 use consecutive tags 8 to 17, so rewardN sits at tag N plus 7;
        /// for example, reward3 is tag 10 and reward10 is tag 17.
        /// </summary>
        [ProtoMember(8)]
	    public List<ItemDataBase> reward1 = new List<ItemDataBase>();

        [ProtoMember(9)]
	    public List<ItemDataBase> reward2 = new List<ItemDataBase>();

        [ProtoMember(10)]
	    public List<ItemDataBase> reward3 = new List<ItemDataBase>();

        [ProtoMember(11)]
	    public List<ItemDataBase> reward4 = new List<ItemDataBase>();

        [ProtoMember(12)]
	    public List<ItemDataBase> reward5 = new List<ItemDataBase>();

        [ProtoMember(13)]
	    public List<ItemDataBase> reward6 = new List<ItemDataBase>();

        [ProtoMember(14)]
	    public List<ItemDataBase> reward7 = new List<ItemDataBase>();

        [ProtoMember(15)]
	    public List<ItemDataBase> reward8 = new List<ItemDataBase>();

        [ProtoMember(16)]
	    public List<ItemDataBase> reward9 = new List<ItemDataBase>();

        [ProtoMember(17)]
	    public List<ItemDataBase> reward10 = new List<ItemDataBase>();

        /// <summary>
        /// extra at tag 18 and atydrop at tag 19 follow the numbered lists; all twelve lists start
        /// empty and stay empty when the sender omits them.
        /// </summary>
        [ProtoMember(18)]
	    public List<ItemDataBase> extra = new List<ItemDataBase>();

        [ProtoMember(19)]
	    public List<ItemDataBase> atydrop = new List<ItemDataBase>();
    }

    [ProtoContract]
    public class CampaignsweepSendBase : Data 
    {
        [ProtoMember(1)]
	    public string version = default(string);

        [ProtoMember(2)]
	    public string single = default(string);

        [ProtoMember(3)]
	    public int reconnect = default(int);

        [ProtoMember(4)]
	    public string deviceId = default(string);

        [ProtoMember(5)]
	    public string opc = default(string);

        [ProtoMember(6)]
	    public string package = default(string);

        [ProtoMember(7)]
	    public string device_id = default(string);

        [ProtoMember(8)]
	    public int newHandStep = default(int);

        [ProtoMember(9)]
	    public int id = default(int);

        /// <summary>
        /// fc at tag 10 is the only argument besides id at tag 9.
        /// </summary>
        [ProtoMember(10)]
	    public int fc = default(int);

    }
