/*
 * Exposes the backing message's maturityDuration as a read-write integer property, passing values
 * straight through.
 */
namespace Belsavel.OrderBoard
{
    public class OrderMaturityComponent : OrderComponent<OrderMaturityComponentMessage>
    {
        public int maturityDuration
        {
            get
            {
                return DataSource.maturityDuration;
            }
            set
            {
                DataSource.maturityDuration = value;
            }
        }
    }
}
