using UnityEngine;

namespace Belsavel.Game.CrossPromo
{
    /// <summary>
    /// This event is queued when a user has played the Bingo game for a set amount of time.
    /// </summary>
    public class BingoCrossPromoGamePlayedEvent
    {
        // Empty change event. The backend needs to see this object in the event payload
        // but doesn't require it to contain any fields at this time. 
    }
}
