/*
 * Read-only profile of a friend, wrapping a profile message. Every property returns the matching
 * message field, except LevelString, which formats the level, and collection progress, which comes
 * from a per-room collection map built once at construction.
 */
namespace Belsavel.Game.Social
{
 public class AppFriendProfileData : IAppFriendProfileData
 {
  Belsavel.Game.Social.Message.AppFriendProfileMessage _message;
  Belsavel.Game.Collectibles.UserRoomCollectionMap _userCollectionMap;
  public AppFriendProfileData ( Belsavel.Game.Social.Message.AppFriendProfileMessage message ,  int maxCollectibleId ,  int[] initialCollectibleIds  ) : base ( )
  {
   this._message = message;
   // The map is built from the message's room collection data together with the given maximum
   // collectible id and initial collectible ids.
   this._userCollectionMap = ( new Belsavel.Game.Collectibles.UserRoomCollectionMap ( message.userRoomCollectionMap ,  maxCollectibleId ,  initialCollectibleIds  ) );
  }
  public string ProfileId
  {
   get { return this._message.profileId; }
  }
  public string Fbuid
  {
   get { return this._message.fbuid; }
  }
  public string Name
  {
   get { return this._message.name; }
  }
  public string LevelString
  {
   get { return string.Format ( global::Belsavel.Game.AppSharedStrings.GeneralLevelShortFormat ,  Level ); }
  }
  public int Level
  {
   get { return this._message.level; }
  }
  public long Experience
  {
   get { return this._message.experience; }
  }
  public int Bingos
  {
   get { return this._message.bingos; }
  }
  public int Daubs
  {
   get { return this._message.daubs; }
  }
  public int CardsPlayed
  {
   get { return this._message.cardsPlayed; }
  }
  public int BoostsUsed
  {
   get { return this._message.boostsUsed; }
  }
  public int[] CompletedQuestIds
  {
   // Returned as stored in the message, null included; FriendProfileViewController substitutes an
   // empty array in that case.
   get { return this._message.completedQuestIds; }
  }
  public int TournamentsPlayed
  {
   get { return this._message.tournamentsPlayed; }
  }
  public int HighestTournamentRank
  {
   get { return this._message.highestTournamentRank; }
  }
  public float GetCollectibleCompletionPercentage ( int roomId )
  {
   return this._userCollectionMap.CollectionCompletionProgress ( roomId );
  }
 }
}
