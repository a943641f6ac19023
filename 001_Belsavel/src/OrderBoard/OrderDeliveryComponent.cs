/*
 * Exposes the delivery start time stored on the order's backing message;
 * HasOrderDeliveryStartedTime treats zero or any negative value as not started.
 */
namespace Belsavel.OrderBoard
{
    public class OrderDeliveryComponent : OrderComponent<OrderDeliveryComponentMessage>
    {
        public long orderDeliveryStartedTime
        {
            get
            {
                return DataSource.orderDeliveryStartedTime;
            }
            set
            {
                DataSource.orderDeliveryStartedTime = value;
            }
        }

        public bool HasOrderDeliveryStartedTime()
        {
            return orderDeliveryStartedTime > 0;
        }
    }
}
