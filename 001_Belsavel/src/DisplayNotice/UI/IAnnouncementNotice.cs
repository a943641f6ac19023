namespace Belsavel.DisplayNotice.UI {
	using Belsavel.Core;
	using Belsavel.UI;
	using System;

    /// <summary>
    /// The Announcement Notice dialog.
    /// </summary>
    public interface IAnnouncementNoticeDataSource {
        /// <summary>
        /// Gets the message text to display on the dialog.
        /// </summary>
        string Text { get; }

        /// <summary>
        /// Gets the URL string for the main action button's background image.
        /// </summary>
        string BackgroundImageUrl { get; }
    }

    /// <summary>
    /// Delegate interface for the Announcement Notice dialog.
    /// </summary>
    public interface IAnnouncementNoticeDelegate {
        /// <summary>
        /// Invoked when the dialog's action button is pressed.
        /// </summary>
        void OnMainActionPressed();
    }
}
