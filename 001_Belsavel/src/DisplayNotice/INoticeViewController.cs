namespace Belsavel.DisplayNotice {
	using S8;
	using S8.Core;
	using S8.UI;
	using Belsavel.UI;
	using S8.Audio;
	using UnityEngine;
	using UI;
	using Belsavel.Core;

    /// <summary>
    /// A notice view is given its message, then presented with a chosen presentation type.
    /// </summary>
    public interface INoticeViewController {
        void Present(ViewPresentation type);
        void SetNoticeMessage(INoticeMessage inputMessage);
    }
}
