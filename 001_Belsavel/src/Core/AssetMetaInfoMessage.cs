/*
 * Describes one asset: its name, path, bundle name and bundle location, a System.Version content
 * version, and an md5 byte array. All of these start null.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core
{
	public class AssetMetaInfoMessage : ProtobufMessage
	{
		public string assetName;
		public string assetPath;
		public string bundleName;
		public string bundleLocation;
		public Version contentVersion;
		public byte[] md5;
	}
}
