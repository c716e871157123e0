namespace PD2015.Models.ImportModel
{
    public enum FieldImportType
    {
        // do not change the ids
        Date = 6,
        /// <summary>
        /// Same numbers as ProcessFieldsType; keep the two enums matching.
        /// </summary>
        String = 5,
        Number = 1,
        Option = 7
    }
}
