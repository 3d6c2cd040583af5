/*
 * Protobuf reply with world boss info: the common server fields, the boss record, the player's
 * challenge and two top lists of challenge records.
 */
using System.Collections.Generic;
using ProtoBuf;


	[ProtoContract]
	public class WorldbossgetinfoReturnBase : Data
	{
		[ProtoMember(1)]
		public int serverTime;

		[ProtoMember(2)]
		public int ret;

		[ProtoMember(3)]
		public string retmsg;

		[ProtoMember(4)]
		public WorldBossDataBase worldBoss;

		/// <summary>
		/// This field is declared out of tag order; protobuf-net matches fields by tag, so the
		/// declaration order does not change the wire format.
		/// </summary>
		[ProtoMember(7)]
		public WorldBossChallengeDataBase UserChallenge;

		[ProtoMember(5)]
		public List<WorldBossChallengeDataBase> challengeOnceTop = new List<WorldBossChallengeDataBase>();
		
		[ProtoMember(6)]
		public List<WorldBossChallengeDataBase> challengeTop = new List<WorldBossChallengeDataBase>();

	}
