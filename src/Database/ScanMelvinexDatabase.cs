/*
 * Keeps one SQLite database file in the user's application-data folder and serves as the data
 * layer for scanner settings, inventories, scans, clients, feedback events and
 * transaction/screen/element definitions. The constructor opens the file and creates or updates
 * every table. All reads then go through GetItems, which streams a whole table so that callers'
 * Where filters run in memory, and all writes go through SaveItem, which updates rows with a
 * nonzero ID and inserts the rest. AtFirstStartGreateTables fills empty tables at startup and adds
 * parameters that older databases lack, while SetDefaultSettings later rewrites existing
 * parameter, regex and event rows back to their defaults. Deleting a transaction cascades down
 * through its screens, their elements and each element's regex.
 */
using InTheHand.Net.Sockets;
using Newtonsoft.Json.Linq;
using ScanMELVINEX.Database;
using SQLite;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ScanMELVINEX.Database
{
    /// <summary>
    /// Each instance owns one open connection that every method below shares, and nothing here
    /// closes or disposes it, so the connection lives as long as the instance.
    /// </summary>
    public class ScanMelvinexDatabase
    {
        /// <summary>
        /// Set only by the constructor and used by every method here; if opening the file fails, it
        /// stays null.
        /// </summary>
        public SQLiteConnection Connection;

        /// <summary>
        /// Full path of the database file, available even when opening the connection failed,
        /// because the path is built before the try block.
        /// </summary>
        public string Location => location;
        private readonly string name = "melvinex.db3";
        private readonly string location = String.Empty;
        /// <summary>
        /// ApplicationData resolves to the current user's roaming profile folder, and the database
        /// sits in a fixed subfolder below it, so each Windows user gets a separate file.
        /// </summary>
        private readonly string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TELMEDOR", "ScanMELVINEX", "Database");

        public ScanMelvinexDatabase()
        {
            // The path is built before the try block so that Location holds the real path even if
            // the directory or connection cannot be created.
            location = Path.Combine(root, name);

            try
            {
                // SQLite cannot create missing parent folders for its file, so the folder is made
                // first, and CreateDirectory builds every missing level of the path at once.
                if (!Directory.Exists(root))
                {
                    Directory.CreateDirectory(root);
                }

                // The second argument makes sqlite-net store DateTime values as ticks, and it must
                // stay the same for an existing file, or dates written earlier are read in the
                // wrong format.
                Connection = new SQLiteConnection(location, true);
                // CreateTable creates a table that is missing and adds columns that exist on the
                // class but not in the file, so running it on every start brings an older database
                // up to the current model without dropping its data.
                Connection.CreateTable<ParameterDB>();
                Connection.CreateTable<RegexDB>();
                Connection.CreateTable<EventDB>();
                Connection.CreateTable<InventoryDB>();
                Connection.CreateTable<ResultDB>();
                Connection.CreateTable<DynamicAssetDB>();
                Connection.CreateTable<MappingDB>();
                Connection.CreateTable<ClientDB>();
                Connection.CreateTable<PriorityDB>();
                Connection.CreateTable<ElementDB>();
                Connection.CreateTable<ScreenDB>();
                Connection.CreateTable<TransactionDB>();
                Connection.CreateTable<ServerDB>();
                Connection.CreateTable<clsServerSendParameter>();
            }
            catch (Exception ex)
            {
                // Any failure is only shown in a message box and the object is still built, so if
                // the open itself failed, every later call meets a null Connection.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds one DataTable per requested name, in list order, by reading the whole table
        /// through GetItems and converting it with Main.CreateDataTable. Only the eleven names in
        /// the switch are recognised, and any other name, including the result, server and
        /// send-parameter tables, is skipped without an error. An empty list gives an empty
        /// DataSet.
        /// </summary>
        public DataSet GetDataSet(List<string> tableList)
        {
            var dataSet = new DataSet();
            foreach (var item in tableList)
            {
                // Matching is exact and case-sensitive, so "parameterdb" or "Parameter" selects no
                // table.
                switch (item)
                {
                    case "ParameterDB":
                        dataSet.Tables.Add(Main.CreateDataTable(GetItems<ParameterDB>(), item));
                        break;
                    case "RegexDB":
                        dataSet.Tables.Add(Main.CreateDataTable(GetItems<RegexDB>(), item));
                        break;
                    case "EventDB":
                        dataSet.Tables.Add(Main.CreateDataTable(GetItems<EventDB>(), item));
                        break;
                    case "ClientDB":
                        dataSet.Tables.Add(Main.CreateDataTable(GetItems<ClientDB>(), item));
                        break;
                    case "PriorityDB":
                        dataSet.Tables.Add(Main.CreateDataTable(GetItems<PriorityDB>(), item));
                        break;
                    case "TransactionDB":
                        dataSet.Tables.Add(Main.CreateDataTable(GetItems<TransactionDB>(), item));
                        break;
                    case "ScreenDB":
                        dataSet.Tables.Add(Main.CreateDataTable(GetItems<ScreenDB>(), item));
                        break;
                    case "ElementDB":
                        dataSet.Tables.Add(Main.CreateDataTable(GetItems<ElementDB>(), item));
                        break;
                    case "MappingDB":
                        dataSet.Tables.Add(Main.CreateDataTable(GetItems<MappingDB>(), item));
                        break;
                    case "InventoryDB":
                        dataSet.Tables.Add(Main.CreateDataTable(GetItems<InventoryDB>(), item));
                        break;
                    case "DynamicAssetDB":
                        dataSet.Tables.Add(Main.CreateDataTable(GetItems<DynamicAssetDB>(), item));
                        break;
                }
            }
            return dataSet;
        }

        #region GenericFunctions
        /// <summary>
        /// Returns the first row whose ID equals id, or default(T) (null for a class) when none
        /// does. The filter runs in memory over GetItems, so rows are read one by one until the
        /// match is found.
        /// </summary>
        public T GetItem<T>(int id) where T : IBusinessEntity, new()
        {
            return GetItems<T>().Where(i => i.ID == id).FirstOrDefault();
        }

        /// <summary>
        /// Returns a lazy sequence over every row of T's table: nothing is read until it is
        /// enumerated, and each enumeration queries the table again. Because the static type is
        /// IEnumerable&lt;T&gt;, any Where, Any or FirstOrDefault that a caller adds runs as LINQ
        /// to Objects in memory, not as SQL, so every lookup in this class reads the table from its
        /// start.
        /// </summary>
        public IEnumerable<T> GetItems<T>() where T : IBusinessEntity, new()
        {
            return (from i in Connection.Table<T>() select i);
        }

        /// <summary>
        /// Any stops at the first row with that ID, so a found item costs less than reading the
        /// whole table, and a missing one reads every row.
        /// </summary>
        public bool IsItemExist<T>(int id) where T : IBusinessEntity, new()
        {
            return GetItems<T>().Where(i => i.ID == id).Any();
        }

        /// <summary>
        /// Returns the row count reported by sqlite-net. A nonzero ID is always sent as an update
        /// and never as an insert, so if no row has that key the update matches nothing, writes
        /// nothing and returns 0.
        /// </summary>
        public int SaveItem<T>(T item) where T : IBusinessEntity
        {
            // lässt die ID unverändert, wenn sie vorhanden ist, ansonsten wird sie vergeben.
            if (item.ID != 0)
            {
                return Connection.Update(item);
            }
            else
            {
                return Connection.Insert(item);
            }
        }

        /// <summary>
        /// Runs all saves inside one SQLite transaction, so a large batch costs a single commit and
        /// its rows appear together. Each item still takes SaveItem's insert-or-update path, so a
        /// list can mix new and existing rows.
        /// </summary>
        public void SaveItems<T>(IEnumerable<T> items) where T : IBusinessEntity
        {
            Connection.BeginTransaction();
            foreach (var item in items)
            {
                SaveItem(item);
            }
            Connection.Commit();
        }

        /// <summary>
        /// sqlite-net deletes by the item's primary key and returns the number of rows removed,
        /// which is 0 when no row had that key.
        /// </summary>
        public int DeleteItem<T>(T item) where T : IBusinessEntity, new()
        {
            return Connection.Delete(item);
        }

        /// <summary>
        /// Each delete runs on its own with no surrounding transaction, so if one fails, the
        /// deletes before it stay done.
        /// </summary>
        public void DeleteItems<T>(IEnumerable<T> items) where T : IBusinessEntity, new()
        {
            foreach (var item in items)
            {
                DeleteItem(item);
            }
        }

        /// <summary>
        /// Empties T's table but keeps its schema, and returns how many rows were removed.
        /// </summary>
        public int DeleteAllItems<T>() where T : IBusinessEntity, new()
        {
            return Connection.DeleteAll<T>();
        }

        /// <summary>
        /// Removes the table together with its schema, so CreateTable&lt;T&gt; has to run before T
        /// is used again; the constructor does this on the next start.
        /// </summary>
        public void DropTable<T>() where T : IBusinessEntity, new()
        {
            Connection.DropTable<T>();
        }

        /// <summary>
        /// Creates the table for T, or adds any new columns to an existing one, in the same way the
        /// constructor does for the built-in types.
        /// </summary>
        public void CreateTable<T>() where T : IBusinessEntity, new()
        {
            Connection.CreateTable<T>();
        }

        /// <summary>
        /// The shared connection stays open, so later calls on this instance keep working.
        /// </summary>
        public IEnumerable<T> SqlQuery<T>(string pSqlString) where T : IBusinessEntity, new()
        {
            // The SQL runs exactly as given with no bound arguments, and result columns are mapped
            // onto T's properties by column name.
            return Connection.Query<T>(pSqlString);
        }
        #endregion

        #region Inventory
        /// <summary>
        /// Compares the string form of each row's Guid with the argument, so the caller must pass
        /// the same textual form. An unmatched or null argument returns null.
        /// </summary>
        public InventoryDB GetInventory(string inventoryGuid)
        {
            return GetItems<InventoryDB>().Where(i => i.Guid.ToString() == inventoryGuid).FirstOrDefault();
        }

        /// <summary>
        /// Finds the first inventory flagged IsDefault; AtFirstStartGreateTables treats a null
        /// result as a sign that the default inventory still has to be created.
        /// </summary>
        public InventoryDB GetDefaultInventory()
        {
            return GetItems<InventoryDB>().Where(i => i.IsDefault == true).FirstOrDefault();
        }

        /// <summary>
        /// Lazy sequence of every inventory that is not the default one, read again each time it is
        /// enumerated.
        /// </summary>
        public IEnumerable<InventoryDB> GetInventories()
        {
            return GetItems<InventoryDB>().Where(i => i.IsDefault == false);
        }

        /// <summary>
        /// Returns the first inventory flagged IsActiv; if several are flagged, table order decides
        /// which one is returned.
        /// </summary>
        public InventoryDB GetActiveInventory()
        {
            return GetItems<InventoryDB>().Where(i => i.IsActiv == true).FirstOrDefault();
        }

        /// <summary>
        /// Clears IsActiv on every inventory and saves each row through SaveItem's update path.
        /// Running this before flagging another inventory leaves GetActiveInventory with only that
        /// one to find.
        /// </summary>
        public void SetAllInventoryDBInactive()
        {
            var inventoryList = GetItems<InventoryDB>();

            foreach (var item in inventoryList)
            {
                item.IsActiv = false;
                SaveItem(item);
            }
        }

        /// <summary>
        /// Stops at the first active inventory, and an empty table returns false.
        /// </summary>
        public bool IsAnyInventoryActive()
        {
            var inventoryList = GetItems<InventoryDB>();

            foreach (var item in inventoryList)
            {
                if (item.IsActiv == true)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Inserts the default inventory, which GetDefaultInventory finds and GetInventories leaves
        /// out. A default mapping table must already exist, because when GetDefaultMappingTable
        /// returns null, reading its Guid throws.
        /// </summary>
        public void CreateDefaultInventory()
        {
            var defaultInventory = new InventoryDB();
            defaultInventory.InventoryName = "";
            defaultInventory.IsDefault = true;
            defaultInventory.IsCreated = true;
            defaultInventory.MappingTableGuid = GetDefaultMappingTable().Guid.ToString();
            defaultInventory.InsertUnknown = true;

            // The new default becomes active only when no other inventory is, so an inventory that
            // is already active keeps that role.
            if (!IsAnyInventoryActive())
            {
                defaultInventory.IsActiv = true;
            }

            // The new object's ID is 0, so SaveItem takes the insert path.
            SaveItem(defaultInventory);
        }
        #endregion

        #region Dynamic Asset
        /// <summary>
        /// Checks all inventories at once with an exact, case-sensitive comparison of the barcode
        /// text.
        /// </summary>
        public bool IsScanExist(string value)
        {
            return GetItems<DynamicAssetDB>().Where(i => i.BARCODE_VALUE == value).Any();
        }

        /// <summary>
        /// Looks up one scan within one inventory, so the same barcode value in another inventory
        /// is ignored; returns null when there is no match.
        /// </summary>
        public DynamicAssetDB GetDynamicScan(string value, string inventoryGuid)
        {
            return GetItems<DynamicAssetDB>().Where(i => i.BARCODE_VALUE == value && i.INVENTORY_GUID == inventoryGuid).FirstOrDefault();
        }

        /// <summary>
        /// Lazy filter over all dynamic assets, returning those whose INVENTORY_GUID equals the
        /// argument exactly.
        /// </summary>
        public IEnumerable<DynamicAssetDB> GetInventoryDynamicAssets<T>(string inventoryGuid)
        {
            return GetItems<DynamicAssetDB>().Where(i => i.INVENTORY_GUID == inventoryGuid);
        }
        #endregion

        #region MappingTable
        /// <summary>
        /// Matched on the string form of the stored Guid, in the same way as GetInventory; returns
        /// null when nothing matches.
        /// </summary>
        public MappingDB GetMappingTable(string mappingGuid)
        {
            return GetItems<MappingDB>().Where(i => i.Guid.ToString() == mappingGuid).FirstOrDefault();
        }

        /// <summary>
        /// CreateDefaultInventory depends on this returning a row.
        /// </summary>
        public MappingDB GetDefaultMappingTable()
        {
            return GetItems<MappingDB>().Where(i => i.IsDefault == true).FirstOrDefault();
        }

        /// <summary>
        /// Same pattern as SetAllInventoryDBInactive: each mapping row gets IsActiv cleared and is
        /// saved one by one without a transaction.
        /// </summary>
        public void SetAllMappingTableDBInactive()
        {
            var mappingList = GetItems<MappingDB>();

            foreach (var item in mappingList)
            {
                item.IsActiv = false;
                SaveItem(item);
            }
        }
        #endregion

        #region Regex
        /// <summary>
        /// Clears xactiv on every regex row; SetRegexesToDefault calls it before inserting the new
        /// active default, so that only that default stays active.
        /// </summary>
        public void SetAllRegexDBInactive()
        {
            var regexList = GetItems<RegexDB>();

            foreach (var item in regexList)
            {
                item.xactiv = false;
                SaveItem(item);
            }
        }

        /// <summary>
        /// Looks up a regex by the string form of its Guid and returns null when none matches.
        /// </summary>
        public RegexDB GetRegexDB(string pRegexGuid)
        {
            return GetItems<RegexDB>().Where(i => i.Guid.ToString() == pRegexGuid).FirstOrDefault();
        }

        /// <summary>
        /// Deletes nothing when the Guid is unknown, so DeleteElementsDB can pass an element's
        /// RegexGuid even if it is empty or points to a row that is already gone.
        /// </summary>
        public void DeleteRegexDB(string pRegexGuid)
        {
            var item = GetItems<RegexDB>().Where(i => i.Guid.ToString() == pRegexGuid).FirstOrDefault();
            if (item != null)
            {
                DeleteItem(item);
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// Matches on the display Name such as "Scan", not on EventID such as "SCAN", and the
        /// comparison is case-sensitive.
        /// </summary>
        public EventDB GetEventDB(string pEventName)
        {
            return GetItems<EventDB>().Where(i => i.Name == pEventName).FirstOrDefault();
        }
        #endregion

        #region Element
        public ElementDB GetElementDB(string pElementGuid)
        {
            return GetItems<ElementDB>().Where(i => i.Guid.ToString() == pElementGuid).FirstOrDefault();
        }

        /// <summary>
        /// ToList reads the matching elements at once and returns a list the caller can change
        /// without touching the database.
        /// </summary>
        public List<ElementDB> GetElementsDB(string pScreenGuid)
        {
            return GetItems<ElementDB>().Where(i => i.ScreenGuid == pScreenGuid).ToList();
        }

        /// <summary>
        /// The elements are read into a list before anything is deleted, so the loop does not
        /// delete from a table that is still being read. Each element's regex is removed before the
        /// element itself.
        /// </summary>
        public void DeleteElementsDB(string pScreenGuid)
        {
            var elementList = GetItems<ElementDB>().Where(i => i.ScreenGuid == pScreenGuid).ToList();
            foreach (var element in elementList)
            {
                DeleteRegexDB(element.RegexGuid);
                DeleteItem(element);
            }
        }
        #endregion

        #region Screen
        public ScreenDB GetScreenDB(string pScreenGuid)
        {
            return GetItems<ScreenDB>().Where(i => i.Guid.ToString() == pScreenGuid).FirstOrDefault();
        }

        public List<ScreenDB> GetScreensDB(string pTransactionGuid)
        {
            // Returns every screen whose TransactionGuid equals the argument exactly, as a list.
            return GetItems<ScreenDB>().Where(i => i.TransactionGuid == pTransactionGuid).ToList();
        }

        /// <summary>
        /// Middle level of the cascade started by DeleteTransactionDB: for each screen, its
        /// elements and their regexes go first, then the screen row. The screen's Guid is passed as
        /// text because elements store ScreenGuid as a string.
        /// </summary>
        public void DeleteScreensDB(string pTransactionGuid)
        {
            var screenList = GetItems<ScreenDB>().Where(i => i.TransactionGuid == pTransactionGuid).ToList();
            foreach (var screen in screenList)
            {
                DeleteElementsDB(screen.Guid.ToString());
                DeleteItem(screen);
            }
        }
        #endregion

        #region Transaction
        public TransactionDB GetTransactionDB(string pTransactionGuid)
        {
            return GetItems<TransactionDB>().Where(i => i.Guid.ToString() == pTransactionGuid).FirstOrDefault();
        }

        /// <summary>
        /// Top of the delete cascade, transaction to screens to elements to regexes, with every
        /// child removed before its parent. Nothing runs in a transaction, so rows deleted before a
        /// failure stay deleted, and an unknown Guid deletes nothing.
        /// </summary>
        public void DeleteTransactionDB(string pTransactionGuid)
        {
            var item = GetItems<TransactionDB>().Where(i => i.Guid.ToString() == pTransactionGuid).FirstOrDefault();
            if (item != null)
            {
                DeleteScreensDB(item.Guid.ToString());
                DeleteItem(item);
            }
        }
        #endregion

        #region Parameter
        /// <summary>
        /// Returns null only when no row has that name. A row with an empty value returns "", for
        /// example 2OF5_VERIFICATION_REGEX, and AtFirstStartGreateTables relies on this to tell a
        /// missing parameter from a blank one.
        /// </summary>
        public string GetXvalueParameterDB(string pXParameterName)
        {
            var item = GetItems<ParameterDB>().Where(i => i.xparameter == pXParameterName).FirstOrDefault();
            string value;
            if (item != null)
                value = item.xvalue;
            else
                value = null;
            return value;
        }

        /// <summary>
        /// Changes an existing row only: if the name is missing, nothing is written and no error is
        /// raised, so a new parameter must first be inserted with SaveItem. When several rows share
        /// a name, only the first one found is changed.
        /// </summary>
        public void SetXvalueParameterDB(string pXParameter, string pXvalue)
        {
            var item = GetItems<ParameterDB>().Where(i => i.xparameter == pXParameter).FirstOrDefault();
            if (item != null)
            {
                item.xvalue = pXvalue;
                SaveItem(item);
            }
        }

        public List<ParameterDB> GetActiveBarcodeList()
        {
            // xvalue is compared as exact text, so only "True" enables a symbology, while "true"
            // or "TRUE" leaves it out. ALL_BARCODES has no barcode type and so is never part of
            // this list.
            return GetItems<ParameterDB>().Where(i => i.xtype == "barcode" && i.xvalue == "True").ToList();
        }

        public List<ParameterDB> GetBarcodeList()
        {
            // Every symbology switch, whether enabled or not; the caller reads xvalue to see which
            // ones are on.
            return GetItems<ParameterDB>().Where(i => i.xtype == "barcode").ToList();
        }

        public List<ParameterDB> GetSoundParameterList()
        {
            // Rows typed "sound"; none of the seeding methods here create any.
            return GetItems<ParameterDB>().Where(i => i.xtype == "sound").ToList();
        }
        #endregion

        #region Client
        /// <summary>
        /// With true, returns the first client flagged IsScanTxClient. With false, it returns the
        /// first client without that flag, which after CreateClients is the web-service client.
        /// </summary>
        public ClientDB GetClientDB(bool isScanTxClient)
        {
            return GetItems<ClientDB>().Where(i => i.IsScanTxClient == isScanTxClient).FirstOrDefault();
        }

        public ClientDB GetActiveOrLastClientDB()
        {
            // Returns the first client that is either active or marked as the last one used; when
            // different rows carry each flag, table order decides.
            return GetItems<ClientDB>().Where(i => i.IsActiv == true || i.IsLastClient == true).FirstOrDefault();
        }
        #endregion

        /// <summary>
        /// Startup step that seeds an empty database and upgrades an older one. Each block checks
        /// first and only fills in what is missing, so existing values survive, except for the
        /// client names, the barcode flags in the DATABASE_VERSION block and the ALL_BARCODES type,
        /// which are rewritten as described below. The argument is not read.
        /// </summary>
        public void AtFirstStartGreateTables(int pParameterNumber)
        {
            // Events, and the regexes below, are seeded only when their table is completely empty,
            // so a table with even one row is left as it is.
            var eventDB = GetItems<EventDB>();
            if (!eventDB.Any())
            {
                CreateEvents();
            }

            var regexDB = GetItems<RegexDB>();
            if (!regexDB.Any())
            {
                CreateNoRegexCheck();
            }

            // Creating the default inventory requires a default mapping table, as described at
            // CreateDefaultInventory.
            var inventoryDB = GetDefaultInventory();
            if (inventoryDB == null)
            {
                CreateDefaultInventory();
            }

            var clientDB = GetItems<ClientDB>();
            if (!clientDB.Any())
            {
                CreateClients();
            }
            else
            {
                // On an existing database, the two built-in clients get their client name and
                // station name set back to fixed values on every start, overwriting any edit,
                // while their other fields are kept. A client with neither flag is not touched.
                foreach (var item in clientDB)
                {
                    if (item.IsScanTxClient)
                    {
                        item.ClientName = "scanMELVINEX / scanTX for SAP";
                        item.StationName = "Scanner";
                        SaveItem(item);
                    }
                    else if (item.IsWebServiceClient)
                    {
                        item.ClientName = "Web Service";
                        item.StationName = "Scanner";
                        SaveItem(item);
                    }
                }
            }

            // parameterDB is lazy, so the foreach at the end of this method reads the table again
            // and also sees the rows inserted by the steps in between.
            var parameterDB = GetItems<ParameterDB>();
            if (!parameterDB.Any())
            {
                CreateTableParameter();
                
                // CreateTableParameter stores "." for VALUE_DELIMITER, and it is replaced here by
                // the current culture's decimal separator, for example "," under a German culture.
                SetXvalueParameterDB("VALUE_DELIMITER", GetDelimiter());
            }

            // Each of these blocks adds a parameter to databases created before that parameter
            // existed. A block inserts only when the name is absent, and an existing row, even one
            // with an empty value, is never changed. On a fresh database CreateTableParameter has
            // already inserted all of them, so none of these blocks runs.
            if (GetXvalueParameterDB("USE_STANDARD_DECODER") == null)
            {
                var item = new ParameterDB("testscanner", "USE_STANDARD_DECODER", "True", "");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("MICRO_QR_CODE") == null)
            {
                // Inserted as "False" here, but when DATABASE_VERSION is also missing, the block
                // below sets it to "True" straight away.
                var item = new ParameterDB("testscanner", "MICRO_QR_CODE", "False", "barcode");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("2OF5_VERIFICATION_REGEX") == null)
            {
                // An empty value is stored, not null, so on the next start GetXvalueParameterDB
                // returns "" and this block is skipped.
                var item = new ParameterDB("testscanner", "2OF5_VERIFICATION_REGEX", "", "");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("READ_ATTEMPTS") == null)
            {
                var item = new ParameterDB("testscanner", "READ_ATTEMPTS", "1", "");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("2OF5_MIN_LENGTH") == null)
            {
                // Stored as text labels rather than numbers, and nothing in this class parses
                // them.
                var item = new ParameterDB("testscanner", "2OF5_MIN_LENGTH", "Allowed_Lengths_6", "");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("2OF5_MAX_LENGTH") == null)
            {
                var item = new ParameterDB("testscanner", "2OF5_MAX_LENGTH", "Allowed_Lengths_20", "");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("SEARCH_CASE_SENSITIVE") == null)
            {
                var item = new ParameterDB("testscanner", "SEARCH_CASE_SENSITIVE", "True", "");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("SEARCH_REMARK") == null)
            {
                var item = new ParameterDB("testscanner", "SEARCH_REMARK", "True", "");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("SEARCH_SCAN") == null)
            {
                var item = new ParameterDB("testscanner", "SEARCH_SCAN", "True", "");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("SEARCH_DATE") == null)
            {
                var item = new ParameterDB("testscanner", "SEARCH_DATE", "True", "");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("SEARCH_INVENTORY_NAME") == null)
            {
                var item = new ParameterDB("testscanner", "SEARCH_INVENTORY_NAME", "True", "");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("SEARCH_BARCODE_TYPE") == null)
            {
                var item = new ParameterDB("testscanner", "SEARCH_BARCODE_TYPE", "True", "");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("ASK_TO_OPEN_URL") == null)
            {
                var item = new ParameterDB("testscanner", "ASK_TO_OPEN_URL", "True", "");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("SHOW_INTRO") == null)
            {
                var item = new ParameterDB("testscanner", "SHOW_INTRO", "True", "");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("USE_SEARCH_FRAME") == null)
            {
                var item = new ParameterDB("testscanner", "USE_SEARCH_FRAME", "True", "");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("SEND_MANUAL_INPUT_BY_ENTER") == null)
            {
                var item = new ParameterDB("testscanner", "SEND_MANUAL_INPUT_BY_ENTER", "True", "");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("CLEAR_INPUT_FIELD_BY_ENTER") == null)
            {
                var item = new ParameterDB("testscanner", "CLEAR_INPUT_FIELD_BY_ENTER", "True", "");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("HIDE_KEYBOARD_BY_ENTER") == null)
            {
                var item = new ParameterDB("testscanner", "HIDE_KEYBOARD_BY_ENTER", "True", "");
                SaveItem(item);
            }

            if (GetXvalueParameterDB("VALUES_WITHOUT_AI") == null)
            {
                var item = new ParameterDB("testscanner", "VALUES_WITHOUT_AI", "True", "");
                SaveItem(item);
            }

            // DATABASE_VERSION is not among the rows CreateTableParameter inserts, so this block
            // runs once on any database, fresh or old, and never again afterwards because the row
            // then exists. It sets all barcode flags back to their defaults, overwriting earlier
            // choices; on a fresh database they equal the values just inserted. Names with no row
            // are skipped by SetXvalueParameterDB.
            if (GetXvalueParameterDB("DATABASE_VERSION") == null)
            {
                var item = new ParameterDB("testscanner", "DATABASE_VERSION", "1000", "");
                SaveItem(item);
                SetXvalueParameterDB("ALL_BARCODES", "False");
                SetXvalueParameterDB("CODABAR", "True");
                SetXvalueParameterDB("CODE_39", "True");
                SetXvalueParameterDB("CODE_93", "True");
                SetXvalueParameterDB("CODE_128", "True");
                SetXvalueParameterDB("DATA_MATRIX", "True");
                SetXvalueParameterDB("EAN_8", "True");
                SetXvalueParameterDB("EAN_13", "True");
                SetXvalueParameterDB("ITF", "True");
                SetXvalueParameterDB("MAXICODE", "True");
                SetXvalueParameterDB("PDF_417", "True");
                SetXvalueParameterDB("QR_CODE", "True");
                SetXvalueParameterDB("MICRO_QR_CODE", "True");
                SetXvalueParameterDB("RSS_14", "True");
                SetXvalueParameterDB("RSS_EXPANDED", "True");
                SetXvalueParameterDB("UPC_A", "True");
                SetXvalueParameterDB("UPC_E", "False");
                SetXvalueParameterDB("All_1D", "False");
                SetXvalueParameterDB("UPC_EAN_EXTENSION", "True");
                SetXvalueParameterDB("MSI", "False");
                SetXvalueParameterDB("PLESSEY", "True");
                SetXvalueParameterDB("IMB", "False");
            }

            // Clears the type of ALL_BARCODES so that it drops out of GetBarcodeList and
            // GetActiveBarcodeList, which select the "barcode" type. The row is saved on every
            // start, even when its type is already empty.
            foreach (var item in parameterDB)
            {
                if (item.xparameter == "ALL_BARCODES")
                {
                    item.xtype = "";
                    SaveItem(item);
                }
            }
        }

        /// <summary>
        /// Finds the current culture's decimal separator by parsing sample text with
        /// double.TryParse, which uses the current culture and accepts group separators. Under
        /// en-US, "3.14" parses to 3.14 and prints as "3.14", so "." is returned. Under de-DE, "."
        /// is a group separator, so "3.14" parses to 314, which prints without "."; the second test
        /// then parses "3,14" to 3.14, prints "3,14" and returns ",". If neither test succeeds, "."
        /// is returned.
        /// </summary>
        public string GetDelimiter()
        {
            //Prüft welches Dezimaltrennzeichen verwendet wird
            bool successfulPoint = double.TryParse("3.14", out double doublePoint);
            // Printing the parsed number in the same culture shows whether the sample was read as
            // a decimal number or as an integer with a group separator.
            string doublePointStr = doublePoint.ToString();
            if (successfulPoint && doublePointStr.Contains("."))
            {
                return ".";
            }
            else
            {
                bool successfulComma = double.TryParse("3,14", out double doubleComma);
                doublePointStr = doubleComma.ToString();
                if (successfulComma && doublePointStr.Contains(","))
                {
                    return ",";
                }
                else
                    return ".";
            }
        }

        /// <summary>
        /// The scanMELVINEX client uses port 6069 and file port 6070, the same defaults as SERVER_PORT
        /// and SERVER_FILE_PORT in the parameter table. The web service client's URL, token and
        /// user are placeholders meant to be replaced by the user.
        /// </summary>
        public void CreateClients()
        {
            // IsScanTxClient marks this row for the renaming in AtFirstStartGreateTables and for
            // GetClientDB(true), and its ReceiveTimeout matches the RECEIVE_TIMEOUT parameter
            // default.
            ClientDB scantxc = new ClientDB()
            {
                ClientName = "scanMELVINEX / scanTX for SAP",
                ServerPort = 6069,
                ServerFilePort = 6070,
                ReceiveTimeout = 3000,
                StationName = "Scanner",
                IsScanTxClient = true,
                UseEndOfTransmission = true,
            };
            SaveItem(scantxc);

            // IsWebServiceClient marks this row for the renaming in AtFirstStartGreateTables, and
            // since IsScanTxClient is not set, GetClientDB(false) can return it.
            ClientDB webService = new ClientDB()
            {
                ClientName = "Web Service",
                WebServiceURL = "http://scanservice.example:8081/Service.asmx",
                ReceiveTimeout = 3000,
                Token = "YOUR_TOKEN",
                User = "user",
                StationName = "Scanner",
                IsWebServiceClient = true,
                UseEndOfTransmission = true,
            };
            // Both clients are inserted without any check, so calling this on a table that already
            // holds them adds a second pair.
            SaveItem(webService);
        }

        /// <summary>
        /// Inserts the full default parameter set for a new database, one row per name and with no
        /// check for existing rows. Calling it on a filled table therefore duplicates every name,
        /// and GetXvalueParameterDB then reads only the first row of each. The last argument is
        /// "barcode" only for the symbology switches at the end.
        /// </summary>
        public void CreateTableParameter()
        {
            var item = new ParameterDB("testscanner", "SCANNERNAME", "Scanner", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "REGEX", "", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "2OF5_VERIFICATION_REGEX", "", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "READ_ATTEMPTS", "1", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "PASSWORD", "", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "PERMANENT_SCAN", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "OPEN_URL", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "ASK_TO_OPEN_URL", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SAVE_NEW_SCAN", "", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "EXPERT", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "COPY_TO_CLIPBOARD", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "INVERTED_BARCODE", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "AUTOROTATE", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SORT_ASC", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SCAN_NOW", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "NEW_START", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "BARCODE_TYPE", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "DATE_TIME", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "REMARK", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "ACTION", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "DECODED_VALUES", "False", "");
            SaveItem(item);
            // DELIMITER keeps ".", while VALUE_DELIMITER is replaced by GetDelimiter's result
            // right after this method returns in AtFirstStartGreateTables.
            item = new ParameterDB("testscanner", "DELIMITER", ".", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "VALUE_DELIMITER", ".", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "FULL_DESCRIPTION", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "FNC1_AT_START", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "VALUES_WITHOUT_AI", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SERVER_IP", "", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SERVER_PORT", "6069", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "RESOLVE_DNS", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "USE_END_OF_TRANSMISSION", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SEND_VALUE_TO_SCANTX", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "TEST_VALUE", "", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SET_WIFI_NETWORK", "True", "");
            SaveItem(item);
            // Every value is stored as a string, so numeric settings such as this timeout in
            // milliseconds and the scan delay below are kept as text.
            item = new ParameterDB("testscanner", "RECEIVE_TIMEOUT", "3000", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SCANNER_EXPORT", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "ACKNOWLEDGEMENT", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "PC_CONNECT", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SERVER_FILE_PORT", "6070", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "USE_ENCRYPTION", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "ENCRYPTION_PASSWORD", "", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "COUNT_EQUAL_SCANS", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "CURRENT_INVENTORY", "", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "USE_AUTOFOCUS", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "DELAY_BETWEEN_CONT_SCANS", "1500", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "HAS_PARAMETER_CHANGED", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "INVENTORY_EXPORT", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "AMOUNT_EXPORT", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "INVENTORY_GUID", "", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SEND_VALUE_TO_WEB", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "USE_STANDARD_DECODER", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "2OF5_MIN_LENGTH", "Allowed_Lengths_6", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "2OF5_MAX_LENGTH", "Allowed_Lengths_20", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SEARCH_CASE_SENSITIVE", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SEARCH_REMARK", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SEARCH_SCAN", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SEARCH_DATE", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SEARCH_INVENTORY_NAME", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SEARCH_BARCODE_TYPE", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SHOW_INTRO", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "USE_SEARCH_FRAME", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "SEND_MANUAL_INPUT_BY_ENTER", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "CLEAR_INPUT_FIELD_BY_ENTER", "True", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "HIDE_KEYBOARD_BY_ENTER", "True", "");
            SaveItem(item);
            // ALL_BARCODES gets an empty type, so it is not one of the symbology switches even
            // though it sits next to them.
            item = new ParameterDB("testscanner", "ALL_BARCODES", "False", "");
            SaveItem(item);
            item = new ParameterDB("testscanner", "CODABAR", "True", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "CODE_39", "True", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "CODE_93", "True", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "CODE_128", "True", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "DATA_MATRIX", "True", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "EAN_8", "True", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "EAN_13", "True", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "ITF", "True", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "MAXICODE", "True", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "PDF_417", "True", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "QR_CODE", "True", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "MICRO_QR_CODE", "True", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "RSS_14", "True", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "RSS_EXPANDED", "True", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "UPC_A", "True", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "UPC_E", "False", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "All_1D", "False", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "UPC_EAN_EXTENSION", "True", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "MSI", "False", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "PLESSEY", "True", "barcode");
            SaveItem(item);
            item = new ParameterDB("testscanner", "IMB", "False", "barcode");
            SaveItem(item);
        }

        /// <summary>
        /// Looks for the first regex row flagged isDefault. When one is found, it is deleted, all
        /// remaining regexes are made inactive and a fresh active default is inserted, after which
        /// the loop stops. If rows exist but none is a default, nothing changes, and an empty table
        /// just gets the default row. Regexes created by the user survive in every case, only made
        /// inactive.
        /// </summary>
        private void SetRegexesToDefault()
        {
            var regexes = GetItems<RegexDB>().ToList();
            if (regexes != null && regexes.Any())
            {
                foreach (var regex in regexes)
                {
                    if (regex.isDefault)
                    {
                        DeleteItem(regex);
                        SetAllRegexDBInactive();
                        CreateNoRegexCheck();
                        break;
                    }
                }
            }
            else
            {
                CreateNoRegexCheck();
            }
        }

        /// <summary>
        /// The built-in entry with an empty pattern: active, not editable and flagged default. It
        /// is inserted without a check, and both callers here call it only after finding the table
        /// empty or deleting one default row.
        /// </summary>
        private void CreateNoRegexCheck()
        {
            var item = new RegexDB()
            {
                xactiv = true,
                xvalue = "",
                xname = "No Regex Check",
                isEditable = false,
                isDefault = true,
            };
            SaveItem(item);
        }

        /// <summary>
        /// Inserts the eight built-in feedback events without any check, one per EventID. EventID
        /// is the key SetEventsToDefault matches on, and Name is what GetEventDB looks up.
        /// Duration, frequency and repeat are stored as strings; most fault events pair a sound
        /// with red, while the encryption fault uses yellow without a sound.
        /// </summary>
        public void CreateEvents()
        {

            EventDB eventDB = new EventDB()
            {
                EventID = "SCAN",
                Name = "Scan",
                IsSound = false,
                IsVibration = true,
                Duration = "250",
                Frequency = "1000",
                Repeat = "1",
                Color = "NONE",
                Message = "",
                IsActiv = true,
            };
            SaveItem(eventDB);

            eventDB = new EventDB()
            {
                EventID = "REGEX_SUCCESS",
                Name = "Regex Success",
                IsSound = false,
                IsVibration = false,
                Duration = "250",
                Frequency = "1000",
                Repeat = "1",
                Color = "NONE",
                Message = "Valid",
                IsActiv = true,
            };
            SaveItem(eventDB);

            eventDB = new EventDB()
            {
                EventID = "REGEX_FAULT",
                Name = "Regex Fault",
                IsSound = true,
                IsVibration = false,
                Duration = "250",
                Frequency = "2000",
                Repeat = "1",
                Color = "RED",
                Message = "Not Valid",
                IsActiv = true,
            };
            SaveItem(eventDB);

            eventDB = new EventDB()
            {
                EventID = "NEW_SCAN_SAVE_FAULT",
                Name = "New Scan Save Fault",
                IsSound = true,
                IsVibration = false,
                Duration = "250",
                Frequency = "2000",
                Repeat = "1",
                Color = "RED",
                Message = "Save Fault",
                IsActiv = true,
            };
            SaveItem(eventDB);

            eventDB = new EventDB()
            {
                EventID = "SEND_FAULT",
                Name = "Send Fault",
                IsSound = true,
                IsVibration = false,
                Duration = "250",
                Frequency = "2000",
                Repeat = "1",
                Color = "RED",
                Message = "Sending fault",
                IsActiv = true,
            };
            SaveItem(eventDB);

            eventDB = new EventDB()
            {
                EventID = "ACKNOWLEDGE_SUCCESS",
                Name = "Acknowledge Success",
                IsSound = false,
                IsVibration = true,
                Duration = "250",
                Frequency = "1000",
                Repeat = "1",
                Color = "GREEN",
                Message = "",
                IsActiv = true,
            };
            SaveItem(eventDB);

            eventDB = new EventDB()
            {
                EventID = "ACKNOWLEDGE_FAULT",
                Name = "Acknowledge Fault",
                IsSound = true,
                IsVibration = false,
                Duration = "250",
                Frequency = "2000",
                Repeat = "1",
                Color = "RED",
                Message = "",
                IsActiv = true,
            };
            SaveItem(eventDB);

            eventDB = new EventDB()
            {
                EventID = "ENCRYPTION_FAULT",
                Name = "Encryption Fault",
                IsSound = false,
                IsVibration = false,
                Duration = "250",
                Frequency = "1000",
                Repeat = "1",
                Color = "YELLOW",
                Message = "",
                IsActiv = true,
            };
            SaveItem(eventDB);
        }

        /// <summary>
        /// Sets each known event back to the values CreateEvents uses, matching on EventID, and
        /// makes it active again. Events with other IDs are left unchanged, and a built-in event
        /// that was deleted is not recreated unless the table is completely empty, in which case
        /// CreateEvents runs instead. The defaults are written twice, here and in CreateEvents, so
        /// a change must be made in both places.
        /// </summary>
        public void SetEventsToDefault()
        {
            var events = GetItems<EventDB>().ToList();
            if (events != null && events.Any())
            {
                foreach (var eventt in events)
                {
                    // EventID is compared with exact, case-sensitive strings, so an ID stored in
                    // different case keeps its current settings.
                    switch (eventt.EventID)
                    {
                        case "SCAN":
                            eventt.Name = "Scan";
                            eventt.IsSound = false;
                            eventt.IsVibration = true;
                            eventt.Duration = "250";
                            eventt.Frequency = "1000";
                            eventt.Repeat = "1";
                            eventt.Message = "";
                            eventt.Color = "NONE";
                            eventt.IsActiv = true;
                            SaveItem(eventt);
                            break;
                        case "REGEX_SUCCESS":
                            eventt.Name = "Regex Success";
                            eventt.IsSound = false;
                            eventt.IsVibration = false;
                            eventt.Duration = "250";
                            eventt.Frequency = "1000";
                            eventt.Repeat = "1";
                            eventt.Message = "Valid";
                            eventt.Color = "NONE";
                            eventt.IsActiv = true;
                            SaveItem(eventt);
                            break;
                        case "REGEX_FAULT":
                            eventt.Name = "Regex Fault";
                            eventt.IsSound = true;
                            eventt.IsVibration = false;
                            eventt.Duration = "250";
                            eventt.Frequency = "2000";
                            eventt.Repeat = "1";
                            eventt.Message = "Not Valid";
                            eventt.Color = "RED";
                            eventt.IsActiv = true;
                            SaveItem(eventt);
                            break;
                        case "NEW_SCAN_SAVE_FAULT":
                            eventt.Name = "New Scan Save Fault";
                            eventt.IsSound = true;
                            eventt.IsVibration = false;
                            eventt.Duration = "250";
                            eventt.Frequency = "2000";
                            eventt.Repeat = "1";
                            eventt.Message = "Save Fault";
                            eventt.Color = "RED";
                            eventt.IsActiv = true;
                            SaveItem(eventt);
                            break;
                        case "SEND_FAULT":
                            eventt.Name = "Send Fault";
                            eventt.IsSound = true;
                            eventt.IsVibration = false;
                            eventt.Duration = "250";
                            eventt.Frequency = "2000";
                            eventt.Repeat = "1";
                            eventt.Message = "Sending fault";
                            eventt.Color = "RED";
                            eventt.IsActiv = true;
                            SaveItem(eventt);
                            break;
                        case "ACKNOWLEDGE_SUCCESS":
                            eventt.Name = "Acknowledge Success";
                            eventt.IsSound = false;
                            eventt.IsVibration = true;
                            eventt.Duration = "250";
                            eventt.Frequency = "1000";
                            eventt.Repeat = "1";
                            eventt.Message = "";
                            eventt.Color = "GREEN";
                            eventt.IsActiv = true;
                            SaveItem(eventt);
                            break;
                        case "ACKNOWLEDGE_FAULT":
                            eventt.Name = "Acknowledge Fault";
                            eventt.IsSound = true;
                            eventt.IsVibration = false;
                            eventt.Duration = "250";
                            eventt.Frequency = "2000";
                            eventt.Repeat = "1";
                            eventt.Message = "";
                            eventt.Color = "RED";
                            eventt.IsActiv = true;
                            SaveItem(eventt);
                            break;
                        case "ENCRYPTION_FAULT":
                            eventt.Name = "Encryption Fault";
                            eventt.IsSound = false;
                            eventt.IsVibration = false;
                            eventt.Duration = "250";
                            eventt.Frequency = "1000";
                            eventt.Repeat = "1";
                            eventt.Message = "";
                            eventt.Color = "YELLOW";
                            eventt.IsActiv = true;
                            SaveItem(eventt);
                            break;
                    }
                }
            }
            else
            {
                CreateEvents();
            }
        }

        /// <summary>
        /// Inserts six send-result rows, one for each ResultTypes value shown, each tagged with
        /// pVersion and IsNewVersion. There is no check for existing rows, so a second call adds
        /// another six.
        /// </summary>
        public void CreateSendParameters(string pVersion)
        {
            // Success and Information use the OK message and no sound, and only Success vibrates.
            // Warning, ErrorM and Alarm use NOK messages with a sound, with Alarm using NOK2.
            // Ignore has the same settings as Information.
            var item = new clsServerSendParameter()
            {
                Name = "Success",
                ResultType = ResultTypes.Success,
                DefaultMessage = MessageParam.OK,
                SoundProperty = SoundParam.None,
                VibrationProperty = VibrationParam.Shot,
                ColorProperty = ColorParam.Green,
                Active = true,
                ShowMessage = true,
                IsNewVersion = true,
                Version = pVersion,
            };
            SaveItem(item);
            item = new clsServerSendParameter()
            {
                Name = "Information",
                ResultType = ResultTypes.Information,
                DefaultMessage = MessageParam.OK,
                SoundProperty = SoundParam.None,
                VibrationProperty = VibrationParam.None,
                ColorProperty = ColorParam.Blue,
                Active = true,
                ShowMessage = true,
                IsNewVersion = true,
                Version = pVersion,
            };
            SaveItem(item);
            item = new clsServerSendParameter()
            {
                Name = "Warning",
                ResultType = ResultTypes.Warning,
                DefaultMessage = MessageParam.NOK,
                SoundProperty = SoundParam.Shot_Low,
                VibrationProperty = VibrationParam.None,
                ColorProperty = ColorParam.Yellow,
                Active = true,
                ShowMessage = true,
                IsNewVersion = true,
                Version = pVersion,
            };
            SaveItem(item);
            item = new clsServerSendParameter()
            {
                Name = "ErrorM",
                ResultType = ResultTypes.ErrorM,
                DefaultMessage = MessageParam.NOK,
                SoundProperty = SoundParam.Shot_Hi,
                VibrationProperty = VibrationParam.None,
                ColorProperty = ColorParam.Red,
                Active = true,
                ShowMessage = true,
                IsNewVersion = true,
                Version = pVersion,
            };
            SaveItem(item);
            item = new clsServerSendParameter()
            {
                Name = "Alarm",
                ResultType = ResultTypes.Alarm,
                DefaultMessage = MessageParam.NOK2,
                SoundProperty = SoundParam.Shot_Hi,
                VibrationProperty = VibrationParam.None,
                ColorProperty = ColorParam.Red,
                Active = true,
                ShowMessage = true,
                IsNewVersion = true,
                Version = pVersion,
            };
            SaveItem(item);
            item = new clsServerSendParameter()
            {
                Name = "Ignore",
                ResultType = ResultTypes.Ignore,
                DefaultMessage = MessageParam.OK,
                SoundProperty = SoundParam.None,
                VibrationProperty = VibrationParam.None,
                ColorProperty = ColorParam.Blue,
                Active = true,
                ShowMessage = true,
                IsNewVersion = true,
                Version = pVersion,
            };
            SaveItem(item);
        }

        /// <summary>
        /// Sets an existing database back to its defaults: each parameter named here is written
        /// through SetXvalueParameterDB, which skips names that have no row, and then the regex and
        /// event tables are reset. No parameter rows are inserted, so a missing parameter stays
        /// missing until AtFirstStartGreateTables adds it. SAVE_NEW_SCAN is set to "False" here,
        /// whereas first start stores "".
        /// </summary>
        public void SetDefaultSettings()
        {
            SetXvalueParameterDB("SCANNERNAME", "Scanner");
            SetXvalueParameterDB("REGEX", "");
            SetXvalueParameterDB("2OF5_VERIFICATION_REGEX", "");
            SetXvalueParameterDB("READ_ATTEMPTS", "1");
            SetXvalueParameterDB("PASSWORD", "");
            SetXvalueParameterDB("PERMANENT_SCAN", "False");
            SetXvalueParameterDB("EXPERT", "False");
            SetXvalueParameterDB("COPY_TO_CLIPBOARD", "True");
            SetXvalueParameterDB("OPEN_URL", "False");
            SetXvalueParameterDB("ASK_TO_OPEN_URL", "True");
            SetXvalueParameterDB("SAVE_NEW_SCAN", "False");
            SetXvalueParameterDB("INVERTED_BARCODE", "False");
            SetXvalueParameterDB("AUTOROTATE", "False");
            SetXvalueParameterDB("SORT_ASC", "True");
            SetXvalueParameterDB("SCAN_NOW", "False");
            SetXvalueParameterDB("NEW_START", "True");
            SetXvalueParameterDB("BARCODE_TYPE", "False");
            SetXvalueParameterDB("DATE_TIME", "False");
            SetXvalueParameterDB("REMARK", "False");
            SetXvalueParameterDB("ACTION", "False");
            SetXvalueParameterDB("DECODED_VALUES", "False");
            SetXvalueParameterDB("DELIMITER", ".");

            // Uses the current culture's separator rather than a stored "." default, in the same
            // way as the first start.
            SetXvalueParameterDB("VALUE_DELIMITER", GetDelimiter());

            SetXvalueParameterDB("FULL_DESCRIPTION", "False");
            SetXvalueParameterDB("FNC1_AT_START", "True");
            SetXvalueParameterDB("VALUES_WITHOUT_AI", "True");
            SetXvalueParameterDB("SERVER_IP", "");
            SetXvalueParameterDB("SERVER_PORT", "6069");
            SetXvalueParameterDB("RESOLVE_DNS", "False");
            SetXvalueParameterDB("USE_END_OF_TRANSMISSION", "True");
            SetXvalueParameterDB("SEND_VALUE_TO_SCANTX", "False");
            SetXvalueParameterDB("TEST_VALUE", "");
            SetXvalueParameterDB("SET_WIFI_NETWORK", "True");
            SetXvalueParameterDB("RECEIVE_TIMEOUT", "3000");
            SetXvalueParameterDB("SCANNER_EXPORT", "False");
            SetXvalueParameterDB("ACKNOWLEDGEMENT", "False");
            SetXvalueParameterDB("PC_CONNECT", "True");
            SetXvalueParameterDB("SERVER_FILE_PORT", "6070");
            SetXvalueParameterDB("USE_ENCRYPTION", "False");
            SetXvalueParameterDB("ENCRYPTION_PASSWORD", "");
            SetXvalueParameterDB("COUNT_EQUAL_SCANS", "False");
            SetXvalueParameterDB("CURRENT_INVENTORY", "");
            SetXvalueParameterDB("USE_AUTOFOCUS", "True");
            SetXvalueParameterDB("DELAY_BETWEEN_CONT_SCANS", "1500");
            SetXvalueParameterDB("HAS_PARAMETER_CHANGED", "False");
            SetXvalueParameterDB("INVENTORY_EXPORT", "False");
            SetXvalueParameterDB("AMOUNT_EXPORT", "False");
            SetXvalueParameterDB("INVENTORY_GUID", "");
            SetXvalueParameterDB("USE_STANDARD_DECODER", "True");
            SetXvalueParameterDB("2OF5_MIN_LENGTH", "Allowed_Lengths_6");
            SetXvalueParameterDB("2OF5_MAX_LENGTH", "Allowed_Lengths_20");
            SetXvalueParameterDB("SEARCH_CASE_SENSITIVE", "True");
            SetXvalueParameterDB("SEARCH_REMARK", "True");
            SetXvalueParameterDB("SEARCH_SCAN", "True");
            SetXvalueParameterDB("SEARCH_DATE", "True");
            SetXvalueParameterDB("SEARCH_INVENTORY_NAME", "True");
            SetXvalueParameterDB("SEARCH_BARCODE_TYPE", "True");
            // First start stores "True", but a reset turns the intro off.
            SetXvalueParameterDB("SHOW_INTRO", "False");
            SetXvalueParameterDB("USE_SEARCH_FRAME", "True");
            SetXvalueParameterDB("SEND_MANUAL_INPUT_BY_ENTER", "True");
            SetXvalueParameterDB("CLEAR_INPUT_FIELD_BY_ENTER", "True");
            SetXvalueParameterDB("HIDE_KEYBOARD_BY_ENTER", "True");
            SetXvalueParameterDB("ALL_BARCODES", "False");
            SetXvalueParameterDB("CODABAR", "True");
            SetXvalueParameterDB("CODE_39", "True");
            SetXvalueParameterDB("CODE_93", "True");
            SetXvalueParameterDB("CODE_128", "True");
            SetXvalueParameterDB("DATA_MATRIX", "True");
            SetXvalueParameterDB("EAN_8", "True");
            SetXvalueParameterDB("EAN_13", "True");
            SetXvalueParameterDB("ITF", "True");
            SetXvalueParameterDB("MAXICODE", "True");
            SetXvalueParameterDB("PDF_417", "True");
            SetXvalueParameterDB("QR_CODE", "True");
            SetXvalueParameterDB("MICRO_QR_CODE", "True");
            SetXvalueParameterDB("RSS_14", "True");
            SetXvalueParameterDB("RSS_EXPANDED", "True");
            SetXvalueParameterDB("UPC_A", "True");
            SetXvalueParameterDB("UPC_E", "False");
            SetXvalueParameterDB("All_1D", "False");
            SetXvalueParameterDB("UPC_EAN_EXTENSION", "True");
            SetXvalueParameterDB("MSI", "False");
            SetXvalueParameterDB("PLESSEY", "True");
            SetXvalueParameterDB("IMB", "False");

            // Regexes are reset first and events second; neither step reads the parameters written
            // above, so the order between them does not matter.
            SetRegexesToDefault();
            SetEventsToDefault();
        }
    }
}
