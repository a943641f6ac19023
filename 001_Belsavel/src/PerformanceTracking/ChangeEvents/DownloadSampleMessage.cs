/*
 * Holds one download sample: the bytes downloaded, and the names of the files fetched and of the
 * failed downloads.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.PerformanceTracking.ChangeEvents
{
	public class DownloadSampleMessage : ProtobufMessage
	{
		public int bytesDownloaded;
		public List<string> filesDownloaded;
		public List<string> failedDownloads;
	}
}
