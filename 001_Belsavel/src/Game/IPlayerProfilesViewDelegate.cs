/*
 * Fills a UI Image with the avatar for the profile at an index.
 */
namespace Belsavel.Game {
    using UnityEngine.UI;

    public interface IPlayerProfilesViewDelegate {
        void ConfigureAvatarImage(Image avatarImage, int index);
    }
}
