namespace PD2015.Enums
{
    /// <summary>
    /// String assignment based on type
    /// </summary>
    public enum AssignmentType
    {
        /// <summary>
        /// Zero stands for no selection, which is also the default value of this enum.
        /// </summary>
        NoneSelected = 0,
        FolderField = 1,
        SystemVariable = 2,
        AssignedName = 3
    }
}
