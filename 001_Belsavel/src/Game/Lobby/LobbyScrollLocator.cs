/*
 * Static holder for the lobby's infinite scroll view. Setting it stores the view and then notifies
 * OnScrollViewSet, whose no-op default means no null check is needed.
 */
using Belsavel.Game;
using System;

namespace Belsavel.Game.Lobby {
    public static class LobbyScrollLocator {
        public static Action<IInfiniteScrollView> OnScrollViewSet = (a) => { };

        private static IInfiniteScrollView _scrollView;

        public static IInfiniteScrollView GetLobbyScrollView() {
            return _scrollView;
        }

        public static void SetLobbyScrollView(IInfiniteScrollView view) {
            _scrollView = view;
            OnScrollViewSet(view);
        }
    }
}
