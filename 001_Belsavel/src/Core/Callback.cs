/*
 * Declares a delegate type that takes no arguments and returns nothing.
 */
namespace Belsavel.Core
{
	public delegate void Callback();
}
