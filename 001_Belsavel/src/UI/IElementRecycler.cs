/*
 * Pools element GameObjects by reuse identifier under a settable container, returns them for
 * reuse, and clears either one identifier's pool or all of them.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public interface IElementRecycler
    {        
        RectTransform   ReusableElementsContainer { set; }

        GameObject  GetReusableElement(string reuseIdentifier);
        void        StoreElementForReuse(GameObject element, string reuseIdentifier);
        void        ClearAllReusableElements();
        void        ClearReusableElements(string reuseIdentifier);
    }
}
