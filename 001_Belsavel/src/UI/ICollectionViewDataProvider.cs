namespace Belsavel.UI
{
    /// <summary>
    /// Count, prefab names and layout sizes for each index of a collection.
    /// </summary>
    public interface ICollectionViewDataProvider
    {
		int GetElementsCount();

        string GetElementName( int index );
		/// <summary>
		/// Name of the placeholder shown while the element itself loads.
		/// </summary>
		string GetStandinName( int index );
		Size GetElementSize( int index );
        Size GetElementMinSize( int index );
        /// <summary>
        /// Flexible width and height tell how an element may grow past its given size.
        /// </summary>
        int GetElementFlexibleWidth( int index );
        int GetElementFlexibleHeight( int index );
	}
}
