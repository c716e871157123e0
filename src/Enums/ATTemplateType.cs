namespace PD2015.Enums
{
    public enum ATTemplateType
    {
        // do not change the ids

        Document = 1,
        /// <summary>
        /// Values start at 1; zero has no name.
        /// </summary>
        Tracking = 2,
        Repository = 3,
        XML = 4,
        DocumentExport= 5,
        DocumentConversion = 6,
        Trigger = 7

    }
}
