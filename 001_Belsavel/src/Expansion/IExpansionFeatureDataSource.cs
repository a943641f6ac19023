namespace Belsavel.Expansion {
    using Belsavel.CellBoard;

    /// <summary>
    /// Provides expansion data for cell board.
    /// </summary>
    public interface IExpansionFeatureDatasource {
        /// <summary>
        /// Gets number of user expansions. Expansions list can be automatically added when they are unlocked.
        /// </summary>
        /// <returns>Total number of user expansions</returns>
        int NumUserExpansions();

        /// <summary>
        /// Get a user expansion with id.
        /// </summary>
        /// <param name="expansionId">Expansion id for the cell board.</param>
        /// <returns>User expansion message object with a given id. Null if the expansion id is not found.</returns>
        UserExpansionMessage UserExpansion(int expansionId);

        /// <summary>
        /// Adds an expansion to the user expansion list.
        /// </summary>
        /// <param name="expansion">Expansion to add.</param>
        void AddUserExpansion(UserExpansionMessage expansion);

        /// <summary>
        /// Checks if a given expansion is adjacent to any of the expansions the user already has.
        /// This is a convenience function for UI code that checks if to show the expansion as next unlocked expansion,
        /// or hide it, due to it is not adjacent to any of the current expansions.
        /// </summary>
        /// <param name="expansion">Expansion to check the adjacency.</param>
        /// <returns>True if any of the side of this expansion is adjacent to any of the current user's expansions.</returns>
        bool IsAdjacentExpansion(IExpansionMessage expansion);
    }
}
