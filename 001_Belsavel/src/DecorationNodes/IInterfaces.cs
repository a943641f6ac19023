namespace Belsavel.DecorationNodes {

    /// <summary>
    /// Provides node message objects to cell board.
    /// Can select random node for node types and a given seed value.
    /// </summary>
    public interface IDecorationNodeDataSource {
        /// <summary>
        /// Get node message object for a node id.
        /// </summary>
        /// <param name="nodeId">Node id.</param>
        /// <returns>Node message object with the given node id.</returns>
        IDecorationNodeMessage GetDecorationNodeMessageForNodeId(int nodeId);
        /// <summary>
        /// Selects random node between one or more node types. 
        /// The selection is deterministic only if a non-null value is passed as random seed.
        /// </summary>
        /// <param name="nodeType">Tag name for nodes. Multiple tags can be passed with comma separated names.</param>
        /// <param name="randomSeed">Value to use that determines the outcome of random selection.</param>
        int? GetRandomNodeIdForNodeType(string nodeType, ulong? randomSeed);
    }

    /// <summary>
    /// Stores the node id of user defined node. User defined nodes are the ones that user can change.
    /// For example, friend guests in a cafe.
    /// </summary>
    public interface IUserDefinedNodesDataSource {
        /// <summary>
        /// Returns node id for a user defined node at a given index.
        /// </summary>
        /// <param name="nodeIndex">0-based index of user defined node. This index is application dependent.</param>
        /// <returns>Node id if set for this index, null otherwise.</returns>
        int? GetNodeIdForUserDefinedNodeAtIndex(int nodeIndex);
        /// <summary>
        /// Assigns a node id for a user defined node at a given index.
        /// </summary>
        /// <param name="nodeIndex">0-based index of user defined node. This index is application dependent.</param>
        /// <param name="nodeId">Node id.</param>
        void SetNodeIdForUserDefinedNodeAtIndex(int nodeIndex, int nodeId);
    }

}
