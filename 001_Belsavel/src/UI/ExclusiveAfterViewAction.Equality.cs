namespace Belsavel.UI
{
    public partial class ExclusiveAfterViewAction
    {
        /// <summary>
        /// Each exclusive-after action is its own: it equals only itself.
        /// </summary>
        public bool Equals(IPresentationAction other)
        {
            return ReferenceEquals(this, other);
        }
    }
}
