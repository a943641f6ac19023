/*
 * An object whose billboard state is refreshed by calling UpdateBillboard.
 */
using UnityEngine;

namespace Belsavel.Core {

public interface IBillboard {
	void UpdateBillboard();
}

}
