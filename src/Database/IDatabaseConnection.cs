/*
 * Abstracts where callers obtain a SQLite connection, through DbConnection().
 */
using SQLite;

namespace ScanMELVINEX.Database
{
    public interface IDatabaseConnection
    {
        SQLite.SQLiteConnection DbConnection();
    }
}
