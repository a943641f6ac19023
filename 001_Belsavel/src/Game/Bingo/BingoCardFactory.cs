/*
 * Builds bingo card views and recycles them. A card is requested from the shared object pool under
 * the parent, with a fresh copy of the prefab registered through SetPrefab as the fallback. Cards
 * go back to that pool under the same name.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Bingo
{
	public class BingoCardFactory
	{
        public const string kPrefabName = "room_gamecard";
        public const string kPrefabNamePathfinding = "room_gamecard_pathfinding";
		public static GameObject TileSlotPrefab { get; set; }
        public static GameObject TileSlotPrefabPathfinding { get; set; }

        static GameObject CardPrefab { get; set; }
        /// <summary>
        /// MakeCard and RemoveCard both use this pool key, so SetPrefab must run before either
        /// call.
        /// </summary>
        static string _prefabName;

        public static void SetPrefab(string prefabName, GameObject prefab)
        {
            _prefabName = prefabName;
            CardPrefab = prefab;
        }
		
        public static BingoCardView MakeCard(GameObject parent, int cardNumber)
		{
            GameObject cardObject = ObjectPoolFactory.GetObjectPool().InstantiateOnObject(parent, _prefabName);
			
            // The pool can return null. In that case the registered prefab is cloned and parented
            // by hand.
            if (cardObject == null && CardPrefab != null)
            {
                cardObject = GameObject.Instantiate(CardPrefab);
                cardObject.transform.SetParent(parent.transform);
            }
            
            if (cardObject == null)
            {
                throw new System.Exception("Failed to instantiate prefab from BingoCardFactory");
            }

            cardObject.name = "Card ("+cardNumber+")";

            // Activation, scale and position are reset on both paths, so a pooled card starts in
            // the same state as a new one.
            cardObject.SetActive(true);
            cardObject.transform.localScale = Vector3.one;
            cardObject.transform.localPosition = Vector3.zero;

			BingoCardView cardView = cardObject.GetRequiredComponent<BingoCardView>();
			
			return cardView;
		}

        public static void RemoveCard(BingoCardView cardView)
        {
            ObjectPoolFactory.GetObjectPool().AddObject(cardView.gameObject, _prefabName, 5);
        }
	}
}
