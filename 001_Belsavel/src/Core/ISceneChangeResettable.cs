/*
 * An object that resets its state when the scene changes.
 */
namespace Belsavel.Core {

public interface ISceneChangeResettable {
	void ResetOnSceneChange();
}

}
