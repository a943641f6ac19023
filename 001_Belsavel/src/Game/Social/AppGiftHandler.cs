/*
 * Grants the rewards for accepted gifts and reports what each gift gave. For every gift, the item
 * is loaded by id as both a social gift item and an app item, the currency rewards of both are
 * applied, and power-ups are generated from the social item's boost quantity.
 */
using Belsavel.Currency;

namespace Belsavel.Game.Social
{
 public struct GiftRewardGiven
 {
  public global::Belsavel.Core.GameContext.GiftMessage giftMessage;
  public System.Collections.Generic.List<global::Belsavel.Rewards.CurrencyReward> currencyRewardsGiven;
  public System.Collections.Generic.Dictionary<int ,  int> powerUpIdsGiven;
  public override string ToString ()
  {
   // Null lists print as empty strings instead of throwing.
   var currencyString = this.currencyRewardsGiven == null ? string.Empty : this.currencyRewardsGiven.ToString ();
   var powerUpIdsString = this.powerUpIdsGiven == null ? string.Empty : this.powerUpIdsGiven.ToString ();
   return string.Format ( "currency: {0} powerups: {1}" ,  currencyString ,  powerUpIdsString );
  }
 }
 public static class AppGiftHandler
 {
  public static Belsavel.Game.Social.GiftRewardGiven[] HandleGiftsAccepted ( System.Collections.Generic.List<global::Belsavel.Core.GameContext.GiftMessage> receivedGifts )
  {
   // One generator is created per batch and shared by every gift in it.
   global::Belsavel.Game.PowerUps.IPowerUpGenerator powerUpGenerator = ( new global::Belsavel.Game.PowerUps.RandomPowerUpGenerator ( 0 ,  null ) );
   // Results match the input one to one by position, and an empty list gives an empty array.
   var rewards = ( new global::Belsavel.Game.Social.GiftRewardGiven[ receivedGifts.Count ] );
   for ( var i = 0 ;  i < receivedGifts.Count ;  i ++ )
   {
    var giftMessage = receivedGifts[ i ];
    rewards[ i ] = AppGiftHandler.HandleGiftAccepted ( giftMessage ,  powerUpGenerator );
   }
   return rewards;
  }
  static Belsavel.Game.Social.GiftRewardGiven HandleGiftAccepted ( global::Belsavel.Core.GameContext.GiftMessage message ,  global::Belsavel.Game.PowerUps.IPowerUpGenerator powerUpGenerator )
  {
   var reward = default(global::Belsavel.Game.Social.GiftRewardGiven);
   reward.giftMessage = message;
   reward.currencyRewardsGiven = ( new System.Collections.Generic.List<global::Belsavel.Rewards.CurrencyReward> ( ) );
   var socialGiftAppItem = global::Belsavel.Items.ItemFactory.LoadById< Belsavel.Game.Social.ISocialGiftAppItem> ( message.itemId );
   var appItem = global::Belsavel.Items.ItemFactory.LoadById< Belsavel.Game.Items.IAppItem> ( message.itemId );
   var currencyRewards = socialGiftAppItem.CurrencyReward.ConvertToCurrencyRewards ( );
   // The social item's rewards come first, then the app item's; both are loaded from the same item
   // id.
   currencyRewards.AddRange ( appItem.CurrencyReward.ConvertToCurrencyRewards ( ) );
   for ( var i = 0 ;  i < currencyRewards.Count ;  i ++ )
   {
    var rewardItem = currencyRewards[ i ];
    // Each reward is applied here, before it is recorded in the result.
    rewardItem.Apply ( );
    reward.currencyRewardsGiven.Add ( rewardItem );
   }
   // The key joins the gift id and the item id, so gift 17 with item 4 gives "17:4".
   var powerupKey = string.Format ( "{0}:{1}" ,  message.giftId ,  message.itemId );
   reward.powerUpIdsGiven = powerUpGenerator.GenerateAndStorePowerUps ( powerupKey ,  socialGiftAppItem.BoostRewardQuantity );
   return reward;
  }
 }
}
