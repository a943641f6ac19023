/*
 * Holds text and numbers for showing a bundle. Only featuredItemIds starts as an empty list, so
 * ids can be added to it without first checking for null.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.BundlePacks
{
	public class BundlePackDisplayInfoMessage : ProtobufMessage
	{
		public string title;
		public List<int> featuredItemIds = new List<int>();
		public string oldProduct;
		public int discount;
		public bool hideTimer;
		public string labelInPlaceOfTimer;
	}
}
