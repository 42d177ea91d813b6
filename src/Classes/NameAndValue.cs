namespace ScanMELVINEX.Classes
{
    /// <summary>
    /// One named value of a scan, e.g. a GS1 field or a giro field.
    /// </summary>
    public class NameAndValue
    {
        public string Name { get; set; } = string.Empty;

        public string Value { get; set; } = string.Empty;
    }
}
