/*
 * Runs SQLiteRepository against a temporary SQLite file: two notes are created through one
 * repository, then read, deleted and counted through a second database on the same file.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using SQLite;
using Taldara.Components.Database;
using Xunit;

namespace IxnoVan.Tests.Components
{
    public class SQLiteRepositoryTests
    {
        public class Note : DataObjectBase
        {
            public string Text { get; set; }
        }

        [Fact]
        public async Task SavesReadsAndDeletesRowInSQLiteFile()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            var database = new SQLiteDatabase(new SQLiteConnectionString(path, false));
            await database.CreateTableAsync<Note>();
            var repository = new SQLiteRepository<Note>(database);

            var note = new Note { Text = "first" };
            // CreateAsync must leave the key SQLite assigned in note.ID, as the lookup below finds
            // the row by it.
            await repository.CreateAsync(note);
            await repository.CreateAsync(new Note { Text = "second" });

            // A second database on the same file sees the rows, found by the key SQLite gave.
            var reread = new SQLiteRepository<Note>(new SQLiteDatabase(new SQLiteConnectionString(path, false)));
            var found = await reread.GetAsync(n => n.ID == note.ID);
            Assert.Equal("first", Assert.Single(found).Text);

            await repository.DeleteAsync(note);
            // The delete made through the first repository shows through the second.
            Assert.Empty(await reread.GetAsync(n => n.Text == "first"));
            // Only the second note is left, so the count is 1.
            Assert.Equal(1, await reread.CountAsync());
        }
    }
}
