namespace IDEA.CommonModels
{

    /// <summary>
    /// Levels of clearance
    /// </summary>
    public enum WorkerUserLevel
    {
        /// <summary>
        /// An operator which only runs scripts.
        /// </summary>
        Operator,

        /// <summary>
        /// Group leaders.
        /// </summary>
        TeamLeader,

        /// <summary>
        /// Maintainer of the system.
        /// </summary>
        Maintenance,

        /// <summary>
        /// Full access to the platform.
        /// </summary>
        Administrator,

        /// <summary>
        /// Sole reserved for programmers and developers.
        /// </summary>
        SuperAdmin
    }

}
