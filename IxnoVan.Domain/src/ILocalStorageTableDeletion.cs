/*
 * Drops local storage tables by name, either one table or several at once.
 */
namespace IxnoVan.Domain
{
    public interface ILocalStorageTableDeletion
    {
        void DropLocalTable(string tableName);

        void DropLocalTables(string[] tableNames);
    }
}
