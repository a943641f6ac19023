/*
 * Protobuf message holding three public float coordinates: x, y and z.
 */
using Belsavel.Core.Protobuf;

public class Vector3Message : ProtobufMessage
{
	public float x;
	public float y;
	public float z;
}
