/*
 * Applies the CanvasGroup settings held in the public nullable fields to each given object, adding
 * a CanvasGroup where one is missing. Before changing an object, it records that object's prior
 * state so Undo can put it back. A field left null keeps the group's current value for that
 * property. The nested state class records whether a group existed, along with its four values.
 * Restoring removes the group if none existed before; otherwise it re-creates or updates the group
 * with the saved values. The fields must be set before Execute.
 */
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Actions
{
	public class GameActionSetCanvasGroupProperties : IGameAction
	{
	    private class CanvasGroupState
	    {
	        private bool _interactable;
	        private bool _blocksRaycasts;
	        private bool _ignoreParentGroups;
	        private bool _hasComponent;
	        private float _alpha = 1f;

	        public CanvasGroupState(GameObject gameObject)
	        {
                Save(gameObject);
	        }
	        
	        public void Save(GameObject gameObject)
	        {
                CanvasGroup prevGroup = gameObject.GetComponent<CanvasGroup>();
                // The four values are read only when a group exists; otherwise this flag alone
                // decides what Restore does.
                _hasComponent = prevGroup != null;
                if(_hasComponent) {
                    _alpha = prevGroup.alpha;
                    _ignoreParentGroups = prevGroup.ignoreParentGroups;
                    _interactable = prevGroup.interactable;
                    _blocksRaycasts = prevGroup.blocksRaycasts;
                }
	        }
	        
	        public void Restore(GameObject gameObject)
	        {
                if(!_hasComponent) {
                    // Takes away a group that Execute added to an object that had none.
                    gameObject.RemoveComponent<CanvasGroup>();
                    return;
                }
                // GetOrAdd also covers a group that was removed after Execute.
                CanvasGroup group = gameObject.GetOrAddComponent<CanvasGroup>();
                group.alpha = _alpha;
                group.ignoreParentGroups = _ignoreParentGroups;
                group.blocksRaycasts = _blocksRaycasts;
                group.interactable = _interactable;
	        }
	    }
	    
	    /// <summary>
	    /// Null entries in this array are skipped by Execute.
	    /// </summary>
	    public GameObject[] _gameObjects = new GameObject[0];
	    /// <summary>
	    /// Null means leave this property as it is; a value replaces it on every group during
	    /// Execute.
	    /// </summary>
	    public bool? interactable = null;
	    public bool? blocksRaycasts = null;
	    public bool? ignoreParentGroups = null;
	    public float? alpha = null;
	    
	    private Dictionary<GameObject, CanvasGroupState> _previousCanvasStateMap;
	    
	    public GameActionSetCanvasGroupProperties(GameObject[] gameObjects)
	    {
	        _gameObjects = gameObjects;
	        _previousCanvasStateMap = new Dictionary<GameObject, CanvasGroupState>();
	    }
        
        public void Execute()
        {
            foreach(var gameObject in _gameObjects) {
                if(gameObject == null) {
                    continue;
                }
                CanvasGroupState prevGroup = new CanvasGroupState(gameObject);
                // Dictionary.Add throws an ArgumentException for a key already present, so a
                // duplicate object in the array, or a second Execute on the same instance, raises
                // it.
                _previousCanvasStateMap.Add(gameObject, prevGroup);
                    
                CanvasGroup group = gameObject.GetOrAddComponent<CanvasGroup>();
                // Example: with interactable set to false and the other fields null, only
                // interaction is turned off and alpha, raycast blocking and parent-group settings
                // keep their values.
                group.interactable = interactable ?? group.interactable;
                group.blocksRaycasts = blocksRaycasts ?? group.blocksRaycasts;
                group.ignoreParentGroups = ignoreParentGroups ?? group.ignoreParentGroups;
                group.alpha = alpha ?? group.alpha;
            }
        }
        
	    /// <summary>
	    /// Nothing to stop, since Execute applies its changes at once.
	    /// </summary>
	    public void Stop()
	    {
	    }
        
        public void Undo()
        {
            // Objects destroyed since Execute compare equal to null under Unity's overloaded
            // equality and are skipped.
            foreach(var gameObject in _previousCanvasStateMap.Keys) {
                if(gameObject == null) {
                    continue;
                }
                _previousCanvasStateMap[gameObject].Restore(gameObject);
            }
        }
	}
}
