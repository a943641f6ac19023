/*
 * Stores a cell's id, its grid x and z, and its yaw in whole degrees.
 */
using Belsavel.Core.Protobuf;
using UnityEngine;

namespace Belsavel.CellBoard
{
	public class CellMessage : ProtobufMessage
	{
		public ulong cellId;
		public int x;
		public int z;
		/// <summary>
		/// The cell's yaw in whole degrees.
		/// </summary>
		public int rotation;

		/// <summary>
		/// ServerX and ServerZ return x and z unchanged; no coordinate conversion happens here.
		/// </summary>
		public int ServerX
		{
			get { return x; }
		}

		public int ServerZ
		{
			get { return z; }
		}

		/// <summary>
		/// Builds a rotation about the Y axis only, so rotation 90 gives a quarter turn and x and z
		/// stay level.
		/// </summary>
		public Quaternion GetRotation()
		{
			return Quaternion.Euler(0f, rotation, 0f);
		}
	}
}
