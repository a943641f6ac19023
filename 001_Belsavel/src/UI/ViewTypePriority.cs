namespace Belsavel.UI
{
    /// <summary>
    /// The presentation priority of the type that owns a view action. No view type in the game
    /// sets one of its own, so every owner has the default and actions present in push order.
    /// </summary>
    public static class ViewTypePriority
    {
        public const int kDefaultPriority = 0;

        public static int GetPriority(object ownerType)
        {
            return kDefaultPriority;
        }
    }
}
