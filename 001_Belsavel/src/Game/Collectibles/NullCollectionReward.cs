/*
 * A do-nothing collection reward: each member logs its call and returns a neutral value (zero,
 * false, an empty list or null), shared through one lazily created instance.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Rewards;

namespace Belsavel.Game.Collectibles {
  public class NullCollectionReward : ICollectionReward {
    private static NullCollectionReward _instance;
    public NullCollectionReward() {}

    public static NullCollectionReward Instance {
      get {
        // Created on first access and then reused.
        if (_instance == null) {
          _instance = new NullCollectionReward();
        }
        return _instance;
      }
    }

    public int SequenceNumber {
      get { 
        S8Debug.LogMethod();
        return 0; 
      }
    }

    public int RoomId {
      get {
        S8Debug.LogMethod();
        return 0;
      }
    }

    public bool IsDailyReward {
      get { 
        S8Debug.LogMethod();
        return false; 
      }
    }

    public List<IReward> Rewards {
      get { 
        S8Debug.LogMethod();
        // A new list is returned on every read.
        return new List<IReward>(); 
      }
    }

    public CollectionRewardMessage MakeRewardMessage() {
      S8Debug.LogMethod();
      // Callers get null and must handle it.
      return null;
    }
  }
}
