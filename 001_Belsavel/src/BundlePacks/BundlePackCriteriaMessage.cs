/*
 * Holds the Payer and NonPayer flags, previous purchase ids, a seconds count and an offer-count
 * map. The array and the map start null.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.BundlePacks
{
	public class BundlePackCriteriaMessage : ProtobufMessage
	{
		public bool Payer;
		public bool NonPayer;
		public int[] previousPurchaseIds;
		public int numberOfSecondsSinceLastPurchase;
		public IntToIntDictionaryMessage offerCountRequirements;
	}
}
