/*
 * Camera switcher that ignores every request, handed out when none is registered.
 */
namespace Belsavel.Game
{
    public class NullCameraSwitcher : ICameraSwitcher
    {
        public void SwitchToCameraWithName(string name)
        {
        }
    }
}
