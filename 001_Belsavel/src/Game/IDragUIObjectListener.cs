/*
 * Receives a UI object's pointer and drag events from Unity's event system: pointer down, drag
 * begin, drag, drag end and pointer up.
 */
namespace Belsavel.Game {
    using UnityEngine.EventSystems;

    public interface IDragUIObjectListener {
        void OnPointerDown(PointerEventData eventData);
        void OnUIObjectBeginDrag(PointerEventData eventData);
        void OnUIObjectDrag(PointerEventData eventData);
        void OnUIObjectEndDrag(PointerEventData eventData);
        void OnPointerUp(PointerEventData eventData);
    }
}
