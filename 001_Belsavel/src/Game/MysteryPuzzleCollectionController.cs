using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
	/// <summary>
	/// The Mystery Puzzle picture with one piece per payout: the pieces are children named after
	/// their payout. Pieces owned before are shown at once, the recently rewarded ones are
	/// revealed one after another, the rest stay hidden; then showEndComplete runs.
	/// </summary>
	public class MysteryPuzzleCollectionController : MonoBehaviour
	{
		[SerializeField] RawImage _puzzleImage;
		[SerializeField] GameObject[] _pieces;
		[SerializeField] float _revealInterval = 0.5f;

		Coroutine _revealCoroutine;

		public void Configure(MysteryPuzzleCollectionControllerConfig config)
		{
			if (_revealCoroutine != null)
			{
				StopCoroutine(_revealCoroutine);
				_revealCoroutine = null;
			}

			TextureLoader.LoadTextureOnObject(gameObject, config.puzzleTextureName, HandleTextureLoaded);

			var recent = new HashSet<string>();
			for (int i = 0; i < config.recentPayoutRewards.Count; i++)
			{
				IList<string> payouts = config.recentPayoutRewards[i].payoutRewards;
				for (int j = 0; j < payouts.Count; j++)
				{
					recent.Add(payouts[j]);
				}
			}

			var toReveal = new List<GameObject>();
			for (int i = 0; i < _pieces.Length; i++)
			{
				GameObject piece = _pieces[i];
				bool owned = config.payoutsOwned.Contains(piece.name);
				bool isRecent = owned && recent.Contains(piece.name);
				piece.SetActive(owned && !isRecent);
				if (isRecent)
				{
					toReveal.Add(piece);
				}
			}

			_revealCoroutine = StartCoroutine(RevealPieces(toReveal, config.showEndComplete));
		}

		IEnumerator RevealPieces(List<GameObject> pieces, System.Action showEndComplete)
		{
			for (int i = 0; i < pieces.Count; i++)
			{
				yield return new WaitForSeconds(_revealInterval);
				pieces[i].SetActive(true);
			}

			_revealCoroutine = null;
			if (showEndComplete != null)
			{
				showEndComplete();
			}
		}

		void HandleTextureLoaded(Texture texture)
		{
			if (texture != null)
			{
				_puzzleImage.texture = texture;
			}
		}
	}
}
