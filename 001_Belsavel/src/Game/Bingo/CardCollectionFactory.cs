using Belsavel.ThirdParty;
using UnityEngine;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// Makes the grid object a game's cards hang from under the room, and removes it with them.
	/// </summary>
	public class CardCollectionFactory
	{
		public CardCollectionView MakeCardCollectionView(Transform parentTransform, int cardCount)
		{
			GameObject collection = new GameObject("CardCollection (" + cardCount + ")");
			collection.transform.SetParent(parentTransform, false);
			collection.AddComponent<QuadGridLayoutGroup>();
			return collection.AddComponent<CardCollectionView>();
		}

		public void RemoveCardCollection(CardCollectionView view, int cardCount)
		{
			Object.Destroy(view.gameObject);
		}
	}
}
