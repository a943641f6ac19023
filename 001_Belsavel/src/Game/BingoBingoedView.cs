/*
 * Shows the bingoed overlay on a card. Configure turns the content on or off according to
 * isBingoed, and only when the content is shown can it play the particle system, if one is
 * assigned, along with the WinCard animator trigger.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game
{
	public class BingoBingoedViewConfig
	{
		public bool isBingoed;
		public bool isPlayEffects;
	}

	public class BingoBingoedView : MonoBehaviour, IConfigurable<BingoBingoedViewConfig>
	{
		private const string kWinCardParameterName = "WinCard";
		[SerializeField]
		private GameObject _contentContainer;
		[SerializeField]
		private Animator _animator;
		[SerializeField]
		private ParticleSystem _particleSystem;

		public void Configure(BingoBingoedViewConfig config)
		{
			if (config.isBingoed) {
				_contentContainer.SetActive (true);

				if(config.isPlayEffects) {
					PlayEffects();
				}
			} else {
				_contentContainer.SetActive (false);
			}
		}

		private void PlayEffects()
		{
			if (_particleSystem != null) {
				_particleSystem.Play ();
			}

			_animator.SetTrigger (kWinCardParameterName);
		}
	}
}
