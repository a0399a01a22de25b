/*
 * Contract for SQLite access: connection, file path, backup, and async import from a FileResult.
 */
using Xamarin.Essentials;

namespace Elronix.Data
{
    public interface ISQLiteDb
    {
        SQLite.SQLiteConnection GetConnection();
        string GetDatabasePath();
        string BackupData();
        System.Threading.Tasks.Task ImportData(FileResult fileData);
    }
}
