/*
 * Shows the end-of-game extra-balls offer: a countdown, a stepped radial fill, the number of extra
 * balls and a price with its currency icon. The controller passes its settings and callbacks
 * through EndOfGameUpsellConfig. The buttons and the countdown's end invoke those callbacks.
 */
#region

using System;

using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.CurrencyShop;
using Belsavel.Rewards;
using Belsavel.S8Log;
using Belsavel.UI;

using UnityEngine;
using UnityEngine.UI;



#endregion

namespace Belsavel.Game.Bingo
{
public class EndOfGameUpsellConfig
{
    public long totalSeconds;
    public int extraBallsCount;
    public CountdownLabel.TimeFormatDelegate formatter;
    public CountdownLabel.OnCountingDown onCountingDownCallback;
    public Action upsellButtonCallback;
    public Action declinedUpsellButtonCallback;
    public ICurrencyAmount currencyAmount;
}

public class EndOfGameUpsellView : MonoBehaviour, IConfigurable<EndOfGameUpsellConfig>
{
    [Header("Outlets")]
    [SerializeField] private CountdownLabel _countdownLabel;
    [SerializeField] private Image _countdownImage;
    [SerializeField] private FontController _extraBallsCountLabel;
    [SerializeField] private Image _currencyAmountImage;
    [SerializeField] private FontController _currencyAmountLabel;

    /// <summary>
    /// Number of steps the radial countdown fill moves through; 8 unless set in the inspector.
    /// </summary>
    [SerializeField] [Header("Properties")] private int _radialCount = 8;

    private Action _upsellButtonCallback;
    private Action _declinedUpsellButtonCallback;

    public void Configure(EndOfGameUpsellConfig config)
    {
        // Configure must run before either button is pressed; until then the callbacks are null.
        // The offer declines itself when its countdown runs out.
        _countdownLabel.SetupCountdown(config.totalSeconds, config.formatter, config.onCountingDownCallback, HandleDeclinedUpsellButton);
        _extraBallsCountLabel.text = config.extraBallsCount.ToString();
        _upsellButtonCallback = config.upsellButtonCallback;
        _declinedUpsellButtonCallback = config.declinedUpsellButtonCallback;

        // The price shows the raw amount. The icon comes from the currency that CurrencyId looks
        // up and is loaded asynchronously.
        _currencyAmountLabel.text = config.currencyAmount.Amount.ToString();
        var currency = CurrencyManagerFactory.GetCurrencyManager().GetCurrency(config.currencyAmount.CurrencyId);
        _currencyAmountImage.AsyncLoadSprite(currency.Thumbnail);
    }

    public void UpdateCountdownRadialPercentage(float percentage)
    {
        // Snaps the fill down to the nearest step. For example, 0.3 with 8 steps gives Floor(2.4)
        // = 2, so the fill is 2 / 8 = 0.25. An input of 1 fills the image completely.
        var progress = Mathf.Floor(percentage * _radialCount) / _radialCount;
        _countdownImage.fillAmount = progress;
    }


    public void HandleUpsellButtonPressed()
    {
        _upsellButtonCallback();
    }

    public void HandleDeclinedUpsellButton()
    {
        _declinedUpsellButtonCallback();
    }
}
}
