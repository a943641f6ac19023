/*
 * Holds a snapshot of scene counts: all and active game objects, plus visible vertices, renderers,
 * materials and shaders.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.PerformanceTracking.ChangeEvents
{
	public class PerformanceDiagnosticsMessage : ProtobufMessage
	{
		public int gameObjects;
		public int activeGameObjects;
		public int visibleVertices;
		public int visibleRenderers;
		public int visibleMaterials;
		public int visibleShaders;
	}
}
