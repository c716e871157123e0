namespace PD2015.Enums
{
    /// <summary>
    /// Field data types
    /// </summary>
    internal enum ProcessFieldsType : byte
    {
        /// <summary>
        /// The numbers are not in sequence and must line up with FieldImportType, which uses the
        /// same values.
        /// </summary>
        Number = 1,
        Date = 6,
        String = 5,
        Option = 7
    };
}
