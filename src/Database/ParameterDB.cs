/*
 * Stores one parameter row for a station, with name, value and type all as plain strings.
 */
namespace ScanMELVINEX.Database
{
    public class ParameterDB : BusinessEntityBase
    {

        public string station { get; set; } = string.Empty;

        public string xparameter { get; set; } = string.Empty;

        public string xvalue { get; set; } = string.Empty;

        public string xtype { get; set; } = string.Empty;

        public ParameterDB()
        {
        }

        /// <summary>
        /// Copies the arguments unchanged, so a null argument replaces the empty-string default
        /// with null.
        /// </summary>
        public ParameterDB(string _station, string _xparameter, string _xvalue, string _xtype)
        {
            station = _station;
            xparameter = _xparameter;
            xvalue = _xvalue;
            xtype = _xtype;
        }
    }
}
