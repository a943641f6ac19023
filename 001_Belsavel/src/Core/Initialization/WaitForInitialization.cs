/*
 * An enumerator that a coroutine can yield to wait until each listed IInitializable has either
 * initialized or failed. Each MoveNext removes finished entries from the caller's list. It walks
 * the list backwards so that RemoveAt does not shift entries it has not yet checked, and it
 * returns false once none remain.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Core.Initialization
{
public class WaitForInitialization : IEnumerator
{
    private List<IInitializable> dependencies;

    public WaitForInitialization(List<IInitializable> initializables)
    {
        dependencies = initializables;
    }

    public bool MoveNext()
    {
        // To save time, only iterate the leaf list backwards removing
        // any initialized dependencies.
        for (int i = dependencies.Count - 1; i >= 0; i--)
        {
            if (dependencies[i].IsInitialized || dependencies[i].InitializedFailed)
            {
                dependencies.RemoveAt(i);
            }
        }

        return !dependencies.IsEmpty();
    }

    public void Reset()
    {
        // Nothing
    }

    public object Current
    {
        get { return null; }
    }
}
}
