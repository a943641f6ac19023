using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine.UI;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// Auto daub view is the AutoDaubSelection modal.
	/// </summary>
	public class AutoDaubView : UnityEngine.MonoBehaviour, IConfigurable<AutoDaubConfig>
	{

		private IAutoDaubDelegate _delegate;
		private IAutoDaubDataSource _dataSource;

		[SerializeField]
		FontController _autoDaubCountDisplay;
		
		[SerializeField]
		FontController _maxAutoDaubCountDisplay;
		
		[SerializeField]
		FontController _currencyCostLabel;
		
		[SerializeField]
		Image _image;

		[SerializeField]
		Image _costCurrencyImage;

		[SerializeField]
		ValueStepper _autoDaubValueStepper;
		
		string _displayedCostCurrencyImageName = string.Empty;

		/// <summary>
		/// Configures the view from the given config.
		/// </summary>
		public void Configure ( AutoDaubConfig config )
		{
			_dataSource = config.autoDaubDataSource;
			_delegate = config.autoDaubDelegate;

			_image.AsyncLoadSprite( _dataSource.CardNumberImageName );
			
			int autoDaubCount = _dataSource.RequestedAutoDaubCount;
			_autoDaubValueStepper.MaximumValue = _dataSource.MaxCardsAutoDaub;
			_autoDaubValueStepper.MinimumValue = _dataSource.MinCardsAutoDaub;
			// Bounds are set before Value so the stepper can accept the requested count within the
			// new range.
			_autoDaubValueStepper.Value = autoDaubCount;
			
			_maxAutoDaubCountDisplay.text = _dataSource.MaxCardsAutoDaub.ToString();
			
			RefreshCounts();
		}
		
		///<summary>
		///
		/// UI event handlers
		///
		///</summary>
		
		/// <summary>
		/// Ons the select auto daub: User wants to use up auto daubs.
		/// </summary>
		public void OnSelectAutoDaub ()
		{
			_delegate.OnSelectAutoDaub();
		}
		
		/// <summary>
		/// Ons the skip auto daub: The user wants to skip.
		/// </summary>
		public void OnSkipAutoDaub()
		{
			_delegate.OnSkipAutoDaub();
		}
		
		/// <summary>
		/// Ons the back button selected.
		/// </summary>
		public void OnBackButtonSelected()
		{
			_delegate.OnBackButtonSelected();
		}
		
		/// <summary>
		/// Ons the value changed: The Auto daub count changed.
		/// </summary>
		/// <param name="value">Value.</param>
		public void OnValueChanged( float value )
		{
			// The stepper reports a float; it is rounded to a whole count before the delegate sees
			// it.
			_delegate.OnUpdateAutoDaubCount( Mathf.RoundToInt(value) );
			RefreshCounts();
		}
		
		/// <summary>
		/// refreshes the displayed number of auto daubs.
		/// </summary>
		private void RefreshCounts()
		{
			UpdateAutoDaubCount();
			UpdateCostImage();
	        UpdateCostLabel();
		}
		
		/// <summary>
		/// Updates the auto daub count that is displayed
		/// </summary>
		private void UpdateAutoDaubCount()
		{
			_autoDaubCountDisplay.text = _dataSource.AutoDaubCountString;
		}
		
		/// <summary>
		/// Updates the cost image.
		/// </summary>
		private void UpdateCostImage()
		{
			// With no cost image the icon is hidden and the cached name reset, so a later image
			// loads again.
			if (string.IsNullOrEmpty(_dataSource.CostImage))
			{
				_displayedCostCurrencyImageName = _dataSource.CostImage;
				_costCurrencyImage.gameObject.SetActive( false );
				return;
			}
			
			// Skips reloading the sprite when the name is unchanged, since RefreshCounts runs on
			// every stepper change.
			if( _dataSource.CostImage == _displayedCostCurrencyImageName )
			{
				return;
			}
			
			_costCurrencyImage.gameObject.SetActive( true );
			_costCurrencyImage.AsyncLoadSprite( _dataSource.CostImage );
			_displayedCostCurrencyImageName = _dataSource.CostImage;
		}
		
		/// <summary>
		/// Updates the cost label.
		/// </summary>
		private void UpdateCostLabel()
		{
			_currencyCostLabel.text = _dataSource.CostAmountLabel;
		}
	}
}
