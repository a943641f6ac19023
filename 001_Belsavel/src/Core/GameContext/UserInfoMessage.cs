/*
 * Plain protobuf message of player fields with no constructor or logic; the list and settings
 * fields stay null until assigned, and numeric fields start at 0.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class UserInfoMessage : ProtobufMessage
	{
		public int id;
		public string mobId;
		public string name;
		public string facebookId;
		public int level;
		public long experience;
		public int cash;
		public long cashLastCheckpoint;
		public int energy;
		public int favorAmount;
		public int happiness;
		public List<string> unlockedItemIds;
		public UserSettingsMessage settings;
		public int lastPurchaseTime;
		public bool isTestingUser;
		public bool receivedFbInitialLoginBonus;
		public bool loggedInToFbAtLeastOnce;
		public bool isPayer;
		public int source;
	}
}
