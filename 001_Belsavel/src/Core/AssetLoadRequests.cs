/*
 * Adapts Unity Resources loads to AssetLoadRequest: one wraps a pending ResourceRequest and
 * reports its progress, the other wraps an already loaded object and always reports completion.
 * Both leave Error null or empty, so the string.IsNullOrEmpty error checks used by callers always
 * pass.
 */
namespace Belsavel.Core
{
	using UnityEngine;

	//===========================================================================================================
	/// AssetLoadRequest implementations:
	//===========================================================================================================

	/// Resources Async Load Request
	public class ResourcesAsyncLoadRequest : AssetLoadRequest
	{
		protected ResourceRequest _request;

		public ResourcesAsyncLoadRequest(ResourceRequest request)
		{
			_request = request;
		}

		public override string Error {
			get {
				// Never reports an error; a failed load shows up only as a null asset.
				return string.Empty;
			}
		}

		public override bool IsFinished {
			get {
				return _request.isDone;
			}
		}

		public override float Progress {
			get {
				return _request.progress;
			}
		}

		public override T Asset<T>()
		{
			// Uses "as", so a wrong T or a still unfinished request yields null rather than
			// throwing.
			return _request.asset as T;
		}
	}

	/// Resource Load Request
	public class ResourcesLoadRequest : AssetLoadRequest
	{
		protected Object obj;

		public ResourcesLoadRequest(Object obj)
		{
			this.obj = obj;
		}

		public override string Error {
			get {
				return null;
			}
		}

		/// <summary>
		/// Synchronous loads are complete at construction, so this is always finished with progress
		/// 1.
		/// </summary>
		public override bool IsFinished {
			get {
				return true;
			}
		}

		public override float Progress {
			get {
				return 1f;
			}
		}

		public override T Asset<T>()
		{
			return obj as T;
		}
	}
}
