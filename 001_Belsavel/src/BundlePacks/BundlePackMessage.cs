/*
 * Describes one bundle: its ids, priority, flags, start, end and cooldown times, level bounds, and
 * nested criteria, display info and content. The nested messages and the content list start null,
 * unlike featuredItemIds in the display info.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.BundlePacks
{
	public class BundlePackMessage : ProtobufMessage
	{
		public int bundleId;
		public string productId;
		public int priority;
		public int flags;
		public long startTime;
		public long endTime;
		public int duration;
		public long cooldown;
		public int minLevel;
		public int maxLevel;
		public BundlePackCriteriaMessage criteria;
		public BundlePackDisplayInfoMessage displayInfo;
		public List<BundlePackContentMessage> content;
	}
}
