/*
 * Base row type that gives every derived entity an auto-incremented integer key.
 */
using SQLite;

namespace ScanMELVINEX.Database
{
    public class BusinessEntityBase : IBusinessEntity
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        public BusinessEntityBase() { }
    }
}
