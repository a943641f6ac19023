/*
 * Builds a new GlobalEventProgressMessage that carries the same seven field values as the given
 * one, so the copy can be changed without touching the message it came from.
 */
namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public static class GlobalEventProgressMessageExtensions 
    {
        public static GlobalEventProgressMessage Clone(this GlobalEventProgressMessage message)
        {
            return new GlobalEventProgressMessage {
                promotionEventId = message.promotionEventId,
                bracketId = message.bracketId,
                teamId = message.teamId,
                points = message.points,
                rewardedPoints = message.rewardedPoints,
                communityPoints = message.communityPoints,
                rank = message.rank
            };
        }
    }
}
