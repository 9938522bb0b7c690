namespace IDEA.CommonModels
{
    /// <summary>
    /// Set the print setting for Passed/Failed test logs.
    /// </summary>
    public enum TestRunPrintMode
    {
        /// <summary>
        /// Do not print anything.
        /// </summary>
        Disabled,

        /// <summary>
        /// Print Passed test logs only.
        /// </summary>
        PassedTests,

        /// <summary>
        /// Print Failed test logs only.
        /// </summary>
        FailedTests,

        /// <summary>
        /// Print all test logs.
        /// </summary>
        AllTests
    }
}
