/*
 * Configuration pairing a tab navigated view's delegate with its data source.
 */
namespace Belsavel.UI
{
    public struct TabNavigatedViewConfig
    {
        public ITabNavigatedViewDelegate   viewDelegate;
        public ITabNavigatedViewDataSource viewDataSource;
    }
}
