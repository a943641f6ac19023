/*
 * Holds a list of supported feature names, which is null until assigned.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core
{
	public class AppVersionsMessage : ProtobufMessage
	{
		public List<string> supportedFeatures;
	}
}
