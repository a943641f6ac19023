namespace Belsavel.Expansion {

    /// <summary>
    /// Listens for events in different expansion feature states. 
    /// Only single listener can be registered at a given time.
    /// </summary>
    public interface IExpansionFeatureListener {
        /// <summary>
        /// Called when user starts an expansion.
        /// </summary>
        /// <param name="expansionId">Expansion id for the cell board.</param>
        /// <returns>True if expansion is started successfully.</returns>
        bool StartUserExpansion(int expansionId);

        /// <summary>
        /// Called when user finishes an expansion.
        /// </summary>
        /// <param name="expansionId">Expansion id for the cell board.</param>
        /// <param name="groundTileId">Ids of the ground tiles to use for the newly expanded area.</param>
        void FinishUserExpansion(int expansionId, int groundTileId);
    }
}
