using System;

namespace ScanMELVINEX.Database
{
    /// <summary>
    /// An inventory run together with its spreadsheet import settings and a reference to the
    /// mapping used.
    /// </summary>
    public class InventoryDB : BusinessEntityBase
    {
        public string InventoryName { get; set; } = string.Empty;

        public int InventoryId { get; set; } = 0;

        /// <summary>
        /// Stored in UTC from the moment the object is created.
        /// </summary>
        public DateTime DateTimeEvent { get; set; } = DateTime.UtcNow;

        public int EntryCount { get; set; } = 0;

        public bool AllDone { get; set; } = false;

        public bool IsActiv { get; set; } = false;

        public bool IsDefault { get; set; } = false;

        public bool IsCreated { get; set; } = true;

        public Guid Guid { get; set; } = Guid.NewGuid();

        public string ChoosedExcelFileAndPath { get; set; } = string.Empty;

        public string ChoosedExcelFileName { get; set; } = string.Empty;

        /// <summary>
        /// Name of MappingName from MarkerMapping
        /// </summary>
        public string MappingTableGuid { get; set; } = string.Empty;

        /// <summary>
        /// If scanned Asset is not found in imported Excel it will be added
        /// </summary>
        public bool InsertUnknown { get; set; } = true;

        public InventoryDB()
        {
        }
    }
}
