/*
 * Enumerates fourteen kinds of in-app activity, from reaching a level or registering to purchases,
 * ratings and viewed content. Values are implicit and count up from zero, so inserting or
 * reordering entries renumbers those after.
 */
namespace Belsavel.Social
{
    public enum AppEventType
    {
        AchievedLevel,
        ActivatedApp,
        AddedPaymentInfo,
        AddedToCart,
        AddedToWishlist,
        CompletedRegistration,
        CompletedTutorial,
        InitiatedCheckout,
        Purchased,
        Rated,
        Searched,
        SpentCredits,
        UnlockedAchievement,
        ViewedContent,
    }
}
