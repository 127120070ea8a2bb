namespace DRADEREX.Pathfinder.Utilities.Attributes.Enums
{
    /// <summary>
    ///   Determines the type of build in which the application is deployed.
    /// </summary>
    public enum BuildType
    {
        /// <summary>
        ///   Beta Build
        /// </summary>
        BETA,

        /// <summary>
        ///   Test Build
        /// </summary>
        TEST,

        /// <summary>
        ///   Production Build
        /// </summary>
        PRODUCTION,

        /// <summary>
        ///   Release Build (another name of the production build)
        /// </summary>
        Release = PRODUCTION
    } // End public enum BuildType
}
