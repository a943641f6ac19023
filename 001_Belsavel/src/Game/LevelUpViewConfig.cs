/*
 * Level-up view settings: level text, room asset, delegate and whether a room applies.
 */
using UnityEngine;
namespace Belsavel.Game {
	public struct LevelUpViewConfig {
		public string level;
		public string roomAsset;
		public ILevelUpDelegate levelUpDelegate;
		public bool hasRoom;
	}
}
