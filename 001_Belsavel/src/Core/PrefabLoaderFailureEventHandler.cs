/*
 * Handler signature for prefab loader failures, given the sender and the event args.
 */
namespace Belsavel.Core {
public delegate void PrefabLoaderFailureEventHandler (object sender, PrefabLoaderFailureEventArgs e);

}
