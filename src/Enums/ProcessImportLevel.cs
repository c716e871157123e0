namespace PD2015.Enums
{
    /// <summary>
    /// Type of data to be imported from Perceptive into Process Designer
    /// </summary>
    public enum ProcessImportLevel
    {
        /// <summary>
        /// ProcessGroup is 0, so it is the default value.
        /// </summary>
        ProcessGroup = 0,
        Process = 1
    }
}
