using System;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.Bingo
{
    /// <summary>
    /// Power-up meter bar outlets.
    /// </summary>
    [Serializable]
    public class PowerUpMeterBarOutlets
	{
        /// <summary>
        /// The bar container.
        /// </summary>
        public GameObject barContainer;

        /// <summary>
        /// The bar slider.
        /// </summary>
        public Slider barSlider;

        /// <summary>
        /// The name of the bar fill sound FX.
        /// </summary>
        public string barFillSoundFXName;
	}

    /// <summary>
    /// Power-up meter button outlets.
    /// </summary>
    [Serializable]
    public class PowerUpMeterButtonOutlets
	{
        /// <summary>
        /// The button container.
        /// </summary>
        public GameObject buttonContainer;

        /// <summary>
        /// The button.
        /// </summary>
        public Button button;
	}
}
