/*
 * Opens the keys info dialog or the social item request dialog.
 */
namespace Belsavel.Game {

    public interface IKeysStoreViewDelegate {
		void OpenKeysInfoDialog();
		void OpenSocialItemRequestDialog();
    }
}
