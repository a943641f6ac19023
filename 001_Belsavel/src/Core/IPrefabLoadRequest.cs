/*
 * A prefab load in progress that can be polled or cancelled.
 */
using UnityEngine;

namespace Belsavel.Core {

public interface IPrefabLoadRequest {
	void Cancel();
	bool IsLoading();
}
}
