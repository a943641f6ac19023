/*
 * Lets a notice view be presented in a given style and be given its message.
 */
namespace Belsavel.DisplayNotice {
	using Belsavel.UI;
	using UnityEngine;
	using UI;
	using Belsavel.Core;

    public interface INoticeViewController {
        void Present(ViewPresentation type);
        void SetNoticeMessage(INoticeMessage inputMessage);
    }
}
