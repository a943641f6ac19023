/*
 * Declares a parameterless void delegate type for back-button callbacks.
 */
namespace Belsavel.UI
{
	public delegate void AndroidBackButtonCallback();
}
