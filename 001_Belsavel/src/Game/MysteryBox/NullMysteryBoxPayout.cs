/*
 * Represents a payout that grants nothing, as a null object. Each member logs its call through
 * S8Debug.LogMethod and returns zero, false, an empty string, null or an empty list. It also takes
 * part as a weighted object with weight zero. One lazily created instance is shared through
 * Instance.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.Rewards;
using Belsavel.Rewards;

namespace Belsavel.Game.MysteryBox {
public class NullMysteryBoxPayout : IMysteryBoxPayout, IWeightedObject {
    private static NullMysteryBoxPayout _instance;
    
    public static NullMysteryBoxPayout Instance {
        get {
            if ( _instance == null ) {
                _instance = new NullMysteryBoxPayout();
            }
            return _instance;
        }
    }
    
    public NullMysteryBoxPayout() {
    }
    
    public int PayoutId {
        get {
            S8Debug.LogMethod();
            return 0;
        }
    }
    
    public int Weight {
        get {
            S8Debug.LogMethod();
            return 0;
        }
    }
    
    public string RewardDisplayImage {
        get {
            S8Debug.LogMethod();
            return string.Empty;
        }
    }
    
    public int RewardDisplayAmount {
        get {
            S8Debug.LogMethod();
            return 0;
        }
    }
    
    public bool HasReward {
        get {
            S8Debug.LogMethod();
            return false;
        }
    }
    
    /// <summary>
    /// Unlike the other members, this returns null rather than an empty value, so any caller
    /// reading it needs a null check.
    /// </summary>
    public IAppRewardDescriptor AppliedRewardDescriptor {
        get {
            S8Debug.LogMethod();
            return null;
        }
    }
    
    /// <summary>
    /// A new empty list is made on every call, so changes a caller makes to it never reach later
    /// calls.
    /// </summary>
    public List<IReward> Apply() {
        S8Debug.LogMethod();
        return new List<IReward>();
    }
}

	
}
