/*
 * Generic controller for a social list. It owns a model whose row controllers produce a
 * configuration of type TConfigurationType for each cell. Present starts a model load and
 * configures the view with the current loading state. When the model raises DataFinishedLoading,
 * the view is refreshed so the list reloads. Dispose detaches that handler and disposes the model.
 */
using System;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game.Social
{
    public class SocialCollectionViewController<TConfigurationType> : IDisposable,
                                                                      ISocialCollectionViewController,
                                                                      ICollectionElementCallbackSubscriber,
                                                                      ICollectionViewDataProvider
    {
        #region Fields
        ISocialCollectionViewModel<TConfigurationType> _model;
        ISocialCollectionView _socialCollectionView;
        #endregion

        #region Constructors
        public SocialCollectionViewController( ISocialCollectionViewModel<TConfigurationType> model,
                                               ISocialCollectionView socialCollectionView)
        {
            _socialCollectionView = socialCollectionView;
            _model = model;
            // Subscribed here and removed only in Dispose, so the model holds a reference to this
            // controller until then.
            _model.DataFinishedLoading += HandleDataFinishedLoading;
        }
        #endregion

        #region ISocialCollectionViewController
        public void Present()
        {
            // Loading starts before the view is configured, so the config's IsLoading reflects
            // this load.
            ReloadModelData();
           _socialCollectionView.Configure(new SocialCollectionViewConfig {
                isLoadingData = _model.IsLoading,
                dataProvider = this,
                callBackSubscriber = this,
            });
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            _model.DataFinishedLoading -= HandleDataFinishedLoading;
            _model.Dispose();
        }
        #endregion

        #region DataProvider
        public int GetElementsCount()
        {
            return _model.ElementViewControllers.Count;
        }
        public string GetElementName(int index)
        {
            // An out-of-range index gives an empty name rather than throwing.
            if (index < 0 || index >= GetElementsCount())
                return string.Empty;

            return _model.ElementViewControllers[index].GetElementName();
        }
        public string GetStandinName(int index) { return "--------------"; }
        /// <summary>
        /// Every row is a fixed 880 by 110 and never stretches.
        /// </summary>
        public Size GetElementSize(int index) { return new Size(880, 110); }
        public Size GetElementMinSize(int index) { return new Size(880, 110); }
        public int GetElementFlexibleWidth(int index) { return 0; }
        public int GetElementFlexibleHeight(int index) { return 0; }
        #endregion

        #region DataCallbackSubscriber
        public void OnSetupElement(ICollectionViewElement element)
        {
            IConfigurable<TConfigurationType> view = element as IConfigurable<TConfigurationType>;
            // Elements that cannot take this configuration type are left unconfigured.
            if (view == null)
                return;

            // The element is also skipped when ContainsIndex reports no row controller at its
            // index.
            if (!_model.ElementViewControllers.ContainsIndex(element.Index))
                return;

            ISocialRowViewController<TConfigurationType> controller = _model.ElementViewControllers[element.Index];
            // This will automatically configure the view based off of the element
            // we do not have to keep a reference to the view itself, the view will
            // call our OnCleanupElement method when destroyed to clean up any references
            view.Configure(controller.GetConfiguration());
        }
        public void OnCleanupElement(ICollectionViewElement element)
        {
            // Only elements that implement IDisposable are disposed; others are left as they are.
            IDisposable elementView = element as IDisposable;
            if (elementView != null)
                elementView.Dispose();
        }
        #endregion

        #region Helper
        public void ReloadModelData()
        {
            _model.LoadData();
        }
        private void HandleDataFinishedLoading()
        {
            // Passes the model's current loading state, so the view shows the list once that state
            // is false.
            _socialCollectionView.Refresh(_model.IsLoading);
        }
        #endregion
    }
}
