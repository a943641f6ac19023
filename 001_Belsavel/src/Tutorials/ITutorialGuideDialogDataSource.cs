/*
 * Supplies a tutorial guide dialog's character image name, header and body text, and the speech
 * bubble's offset, direction and anchor.
 */
using Belsavel.Core;


using UnityEngine;

namespace Belsavel.Tutorials
{
    public interface ITutorialGuideDialogDataSource
    {
        string CharacterImageName { get; }
        string HeaderText { get; }
        string DialogText { get; }
        Vector3 BubbleOffset { get; }
        Direction BubbleDirection { get; }
        Anchor BubbleAnchor { get; }
    }
}
