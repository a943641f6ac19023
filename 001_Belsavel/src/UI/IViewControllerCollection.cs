/*
 * A disposable, enumerable collection of view controller elements that can be refreshed or
 * cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

namespace Belsavel.UI
{
    public interface IViewControllerCollection<T> : IDisposable, IEnumerable, IEnumerable<T>
        where T : IViewControllerCollectionElement
    {
        void Refresh();
        void Clear();
    }
}
