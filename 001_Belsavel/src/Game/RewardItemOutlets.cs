/*
 * Serializable outlets for one reward item, its container, amount label and image, so they can be
 * set in the Unity inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
namespace Belsavel.Game {
	[System.Serializable]
	public struct RewardItemOutlets {
		public GameObject rewardContainer;
		public FontController rewardAmountLabel;
		public Image rewardImage;
	}
}
