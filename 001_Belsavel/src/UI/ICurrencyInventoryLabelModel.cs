/*
 * A disposable currency value model with an Initialize call and a change event.
 */
using System;

namespace Belsavel.UI
{
    public interface ICurrencyInventoryLabelModel : IDisposable
    {
        long Value { get; }

        event Action OnValueChanged;
        
        void Initialize();
    }
}
