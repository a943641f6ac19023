/*
 * Unity component for the quest dialog that forwards its show-begin and close events to an
 * IQuestViewDelegate. Configure must be called before the view is shown.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Quests;

namespace Belsavel.Game
{
	public class QuestView : MonoBehaviour, IConfigurable<IQuestViewDelegate>, IViewEventSubscriber, IViewShowBeginSubscriber
	{
		[SerializeField]
		private QuestCollectionView _collectionView;

		IQuestViewDelegate _delegate;

		/// <summary>
		/// Registers with the ViewShowHideHelper so OnViewShowBegin is called; OnDestroy
		/// unsubscribes from it.
		/// </summary>
		void Awake()
		{
			this.GetOrAddComponent<ViewShowHideHelper>().Subscribe(this);
		}

		void OnDestroy()
		{
			GetComponent<ViewShowHideHelper>().Unsubscribe(this);
		}

		public void Configure(IQuestViewDelegate data)
		{
			_delegate = data;
		}

		public void OnViewShowBegin(GameObject view)
		{
			_delegate.PresentCollectionViewController(_collectionView);
		}

		public void OnCloseClicked()
		{
			_delegate.HandleCloseClicked();
		}
	}
}
