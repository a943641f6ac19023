/*
 * Asset data for the packed sprite codex: keys and values are parallel arrays, and the codex
 * rejects the data if their lengths differ.
 */
using UnityEngine;

namespace Belsavel.Core.PackedSprite
{
	[CreateAssetMenu(fileName = "PackedSpriteData", menuName = "Belsavel/Data/Packed Sprite Data", order = 2)]
	public class PackedSpriteData : ScriptableObject
	{
		public string[] keys;
		public string[] values;
		public Sprite fallbackSprite;
	}
}
