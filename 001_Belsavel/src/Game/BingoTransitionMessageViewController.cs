/*
 * Shows the post-bingo transition dialog with confetti and sounds. Present queues ShowView, which
 * reuses or creates the PostBingoMessage dialog, sets its message text and subscribes this
 * controller. When showing begins, sounds play and a confetti prefab loads into a new container
 * object. On dismiss the container is destroyed, the queued entry removed, the subscription
 * dropped and ViewControllerDismissed raised.
 */
using System;
using Belsavel.UI;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Audio;
using Belsavel.Game.Bingo;

namespace Belsavel.Game
{
    public class BingoTransitionMessageViewController : IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
    {
        private const string kNoMoreBingoSound = "no_more_bingos";
        private const string kEndGameSound = "end_game";
        private const string kParticlePrefabName = "confetti_bomb";
        private const string kParticleContainer = "NoMoreBingosViewParticleContainer";
        private const string kViewPrefabName = "PostBingoMessage";

        public event Action<BingoTransitionMessageViewController> ViewControllerDismissed = delegate (BingoTransitionMessageViewController i) { };

        /// <summary>
        /// Created fresh each time the view starts showing and destroyed when it is dismissed.
        /// </summary>
        private GameObject _particleContainer;
        private BingoGameMessageView _view;

        private string _messageString;
        private string _voicePrefix;

        public BingoTransitionMessageViewController(string messageString, string voicePrefix)
        {
            _messageString = messageString;
            _voicePrefix = voicePrefix;
        }

        public static void Present(BingoTransitionMessageViewController controller, ViewPresentation type)
        {
            Singleton<ViewPresentationManager>.Instance.Push(controller.ShowView, type);
        }

        private void ShowView()
        {
            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>(kViewPrefabName, delegate(ReusableDialog reusableDialog)
            {
                _view = reusableDialog.GetComponent<BingoGameMessageView>();

                BingoGameMessageConfig config = new BingoGameMessageConfig();
                config.messageText = _messageString;
                _view.Configure(config);

                // Subscribing here is what later brings the OnViewShowBegin and OnViewDismiss
                // calls to this controller.
                reusableDialog.SubscribeToViewEvents(this);

                reusableDialog.Show();
            });
        }

        public void OnViewShowBegin(GameObject view)
        {
            PlaySoundForPostBingo();

            _particleContainer = new GameObject(kParticleContainer);

            PrefabLoader.InstantiateOnObject(_particleContainer, kParticlePrefabName, delegate(GameObject obj)
                                             {
                // Places the loaded confetti at the world origin.
                obj.transform.position = Vector3.zero;
            });
        }

        public void OnViewDismiss(UnityEngine.GameObject view)
        {
            // Destroy particle container
            UnityEngine.Object.Destroy(_particleContainer);

            Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            // Unsubscribes through the dismissed view's own dialog component, since no reference
            // to the dialog is stored.
            view.GetComponent<ReusableDialog>().UnsubscribeToViewEvents(this);

            ViewControllerDismissed(this);
        }

        private void PlaySoundForPostBingo()
        {
            // Two fixed clips and one voice clip are started together, each with its own third
            // argument.
            Singleton<AudioController>.Instance.PlaySFX(kNoMoreBingoSound, 1f, 0.5f);
            Singleton<AudioController>.Instance.PlaySFX(kEndGameSound, 1f, 2f);

            // Resolves the voice clip for this key using the prefix given to the constructor.
            string file = GameContextModel<SoundDefinitionListMessage, SoundDefinitionList>.Instance.MapKeyToFile("noMoreBingos", _voicePrefix);
            Singleton<AudioController>.Instance.PlaySFX(file, 1f, 0f);
        }
    }
}
