/*
 * Key-based string lookup, with an overload that takes format arguments.
 */
namespace Belsavel.Core {

public interface IStringProvider {
	string StringForKey(string key);
	string StringForKey(string key, params object[] args);
}

}
