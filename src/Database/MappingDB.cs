/*
 * Holds named mappings. MappingDB is a stored row with a name, a creation time, a Guid, active and
 * default flags, and its content as text in PropertiesSerialisedEvent. MappingObject describes one
 * mapped field: its name, bind name, alias, show, import and export switches and a value.
 */
namespace ScanMELVINEX.Database
{
    using SQLite;
    using System;
    using System.Dynamic;

    public class MappingDB : DynamicObject, IBusinessEntity
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        /// <summary>
        /// _properties as STRING
        /// </summary>
        public string PropertiesSerialisedEvent { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Taken in UTC when the object is constructed.
        /// </summary>
        public DateTime DateTime { get; set; } = DateTime.UtcNow;

        public Guid Guid { get; set; } = Guid.NewGuid();

        public bool IsActiv { get; set; } = false;

        public bool IsDefault { get; set; } = false;

        public MappingDB()
        {
        }
    }

    /// <summary>
    /// Carries no key attribute; by default a field is shown and exported but not imported.
    /// </summary>
    public class MappingObject
    {
        public string Name { get; set; } = string.Empty;

        public string BindName { get; set; } = string.Empty;

        public string AliasName { get; set; } = string.Empty;

        public bool Show { get; set; } = true;

        public bool Export { get; set; } = true;

        public bool Import { get; set; } = false;

        public string Value { get; set; } = string.Empty;

        public MappingObject()
        {
        }
    }
}
