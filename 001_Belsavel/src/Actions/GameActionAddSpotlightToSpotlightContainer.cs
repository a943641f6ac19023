/*
 * For each target object, loads a named spotlight prefab under that object's child tagged
 * "SpotlightContainer", or under the object itself when no child has the tag. Each loaded
 * spotlight is registered with the spotlight manager, and the shared TransformData is applied to
 * it. The spotlight view is presented once the pending-load counter falls back to zero. The
 * counter is reset in Execute and also drives IsFinishedLoading. Undo dismisses the view,
 * unregisters and destroys the recorded instances, and clears the list, so it needs Execute to
 * have run first, since the list is only created there.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Spotlight;
using UnityEngine;
using ISpotlightObject = Belsavel.Spotlight.ISpotlightObject;

namespace Belsavel.Actions
{
    /// <summary>
    /// Adds a spotlight (at optional location) to the closest spotlight parent.
    /// </summary>
    public class GameActionAddSpotlightToSpotlightContainer : IGameAction
    {
        private GameObject[]        _objectsToSpotlight;
        private string              _spotlightPrefabName;
        private List<GameObject>    _spotlightPrefabObjects;
        private TransformData       _transformData;
        /// <summary>
        /// Starts at -1 so IsFinishedLoading reports false before Execute; Execute sets it to 0,
        /// raises it once per object and each load callback lowers it again.
        /// </summary>
        private int                 _spotlightsLoadingCount = -1;
        public GameActionAddSpotlightToSpotlightContainer(GameObject[] objectsToSpotlight, string spotlightPrefabName, TransformData transformData)
		{
            _objectsToSpotlight = objectsToSpotlight;
            _spotlightPrefabName = spotlightPrefabName;
            _transformData = transformData;
		}
        
        public bool IsFinishedLoading()
        {
            // True only once Execute has run and the count has returned to zero; with an empty
            // array that is immediately after Execute.
            return _spotlightsLoadingCount == 0;
        }
        public void Execute()
        {
            _spotlightsLoadingCount = 0;
            _spotlightPrefabObjects = new List<GameObject>();
            for(int i = 0; i < _objectsToSpotlight.Length; i++) {
                GameObject objectToSpotlight = _objectsToSpotlight[i];
                // Falls back to the object's own transform when no child carries the tag.
                var container = objectToSpotlight.transform.FindChildWithTag("SpotlightContainer") ?? objectToSpotlight.transform;
				objectToSpotlight = container.gameObject;
                // Counted before the load is requested so the decrement in its callback balances
                // it.
                _spotlightsLoadingCount++;
                PrefabLoader.InstantiateOnObject(objectToSpotlight, _spotlightPrefabName, spotlightObject => {
					var spotlight = spotlightObject.GetRequiredComponent<ISpotlightObject>();
                    if(spotlight != null) {
                        SpotlightManagerFactory.GetManager().AddSpotlight(spotlight);
                        // Only instances that have a spotlight component are recorded, so Undo
                        // removes and destroys only those.
                        _spotlightPrefabObjects.Add(spotlightObject);
                    }
                    var configurable = spotlightObject.GetComponent<IConfigurable<TransformData>>();
                    if(configurable != null) {
                        configurable.Configure(_transformData);
                    }
                    _spotlightsLoadingCount--;
                    // Example: with three objects the count rises to 3, and whichever callback
                    // brings it to 0 presents the view.
                    if(_spotlightsLoadingCount == 0) {
                        SpotlightManagerFactory.GetManager().SpotlightViewController.Present();
                    }
				});
            }
        }
        
        public void Stop()
        {
            // Only logs an error; loaded spotlights stay in place until Undo.
            Debug.LogError("Stop not supported for this action - " + typeof(GameActionAddSpotlightToSpotlightContainer));
        }

        public void Undo()
        {
            // The view is dismissed before its spotlights are removed and destroyed.
            SpotlightManagerFactory.GetManager().SpotlightViewController.Dismiss();
            for(int i = 0; i < _spotlightPrefabObjects.Count; i++) {
                GameObject spotlightObject = _spotlightPrefabObjects[i];
                ISpotlightObject spotlight = spotlightObject.GetComponent<ISpotlightObject>();
                SpotlightManagerFactory.GetManager().RemoveSpotlight(spotlight);
                PrefabLoader.DestroyObject(spotlightObject, _spotlightPrefabName);
            }
            _spotlightPrefabObjects.Clear();
        }
    }
}
