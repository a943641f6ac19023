/*
 * Stands in for a real mystery box manager with a null object. Every member logs its call through
 * S8Debug.LogMethod and answers with a neutral value: zero, false, the shared null currency cost
 * or an invalid play result. So the box always reads as unavailable and can never be played for
 * real. One lazily created instance is shared through Instance.
 */
using System;
using Belsavel.Core;
using Belsavel.Currency;

namespace Belsavel.Game.MysteryBox {
	
public class NullMysteryBoxManager : IMysteryBoxManager {
    private static NullMysteryBoxManager _instance;
    
    /// <summary>
    /// Both accessors only log. The handler is never stored, so subscribers are never called and
    /// removing one has no effect.
    /// </summary>
    public event Action OnMysteryBoxPlayed {
        add {
            S8Debug.LogMethod();
        }
        remove {
            S8Debug.LogMethod();
        }
    }
    
    /// <summary>
    /// Built on the first read and reused afterwards. The constructor is public, so other instances
    /// can still exist.
    /// </summary>
    public static NullMysteryBoxManager Instance {
        get {
            if ( _instance == null ) {
                _instance = new NullMysteryBoxManager();
            }
            return _instance;
        }
    }
    
    public NullMysteryBoxManager() {
    }
    
    public MysteryBoxType MysteryBoxType {
        get {
            S8Debug.LogMethod();
            return 0;
        }
    }
    
    public int MinLevel {
        get {
            S8Debug.LogMethod();
            return 0;
        }
    }
    
    public bool SupportsPeriodicFreePlay {
        get {
            S8Debug.LogMethod();
            return false;
        }
    }
    
    public ICurrencyCost PlayCost {
        get {
            S8Debug.LogMethod();
            return NullCurrencyCost.Instance;
        }
    }
    
    public bool IsFreePlayAvailable {
        get {
            S8Debug.LogMethod();
            return false;
        }
    }
    
    public bool IsMysteryBoxAvailable {
        get {
            S8Debug.LogMethod();
            return false;
        }
    }
    
    /// <summary>
    /// Zero agrees with IsFreePlayAvailable being false: there is no countdown to show.
    /// </summary>
    public long TimeToNextFreePlay {
        get {
            S8Debug.LogMethod();
            return 0;
        }
    }
    
    /// <summary>
    /// Nothing is charged or granted. Callers get the invalid result and should handle it as a
    /// failed play.
    /// </summary>
    public PlayMysteryBoxResult PlayMysteryBox() {
        S8Debug.LogMethod();
        return PlayMysteryBoxResult.MakeInvalidResult();
    }
}

	
}
