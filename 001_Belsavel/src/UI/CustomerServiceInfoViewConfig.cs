/*
 * Configuration for a customer service info view; a default instance holds a null controller.
 */
namespace Belsavel.UI
{
    public struct CustomerServiceInfoViewConfig
    {
        public CustomerServiceInfoViewController controller;
    }
}
