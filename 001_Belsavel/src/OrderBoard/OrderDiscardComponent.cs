/*
 * Wraps the backing message's previousOrderWasDiscarded flag as a read-write property with no
 * extra logic.
 */
using Belsavel.OrderEntityComponentSystem;

namespace Belsavel.OrderBoard
{
    public class OrderDiscardComponent : OrderComponent<OrderDiscardComponentMessage>
    {
        public bool PreviousOrderWasDiscarded
        {
            get
            {
                return DataSource.previousOrderWasDiscarded;
            }
            set
            {
                DataSource.previousOrderWasDiscarded = value;
            }
        }
    }
}
