/*
 * An item with key, name, quantity, icon, label replacement and bonus amount, on top of its item
 * id info.
 */
using Belsavel.Core;

namespace Belsavel.Items
{
    public interface IItem : IItemIdInfo
    {
        string ItemKey { get; }
        string Name { get; }
        int Quantity { get; }
        string Icon { get; }
        string LabelReplacement { get; }
        int BonusAmount {get; }
    }
}
