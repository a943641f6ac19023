/*
 * Parameterless callback type for RectTransform dimension change notifications.
 */
namespace Belsavel.UI
{
    public delegate void OnRectTransformDimensionsChangeDelegate();
}
