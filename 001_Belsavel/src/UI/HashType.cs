/*
 * Enumerates three hash kinds: short name, full path, or tag.
 */
namespace Belsavel.UI
{
    public enum HashType
    {
        ShortName = 0,
        FullPath = 1,
        Tag = 2,
    }
}
