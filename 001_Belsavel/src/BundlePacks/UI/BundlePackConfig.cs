/*
 * Plain data holder for bundle pack presentation values: the owning controller, time left, timer
 * or replacement label, old and new price text, title and discount.
 */
using System;
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.S8Log;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.BundlePacks.UI
{
    public class BundlePackConfig
    {
        public BundlePackViewController controller;
        public int TimeLeft;
        public bool ShouldShowTimer;
        public string LabelInPlaceOfTimer;
        public string OldPriceText;
        public string NewPriceText;
        public string Title;
        public int DisplayedDiscount;
    }

}
