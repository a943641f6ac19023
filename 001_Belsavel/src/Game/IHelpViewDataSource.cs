/*
 * Gives the help, privacy and terms links plus the app version label.
 */
namespace Belsavel.Game {
    public interface IHelpViewDataSource {
        string HelpURL { get; }
        string PrivacyURL { get; }
        string TOSURL { get; }
        string AppVersionLabel { get; }
    }
}
