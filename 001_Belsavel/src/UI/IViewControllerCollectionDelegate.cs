/*
 * Creates and configures the view controller for each index, and reports the pool count.
 */
namespace Belsavel.UI
{
    public interface IViewControllerCollectionDelegate<T>
    {
        int PoolCount { get; }
        T MakeViewController ( int index );
        void ConfigureViewController( T viewController, int index );
    }
}
