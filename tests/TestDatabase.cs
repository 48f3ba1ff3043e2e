/*
 * Builds SQLite databases from src/App_Data/IxlaTro.sql for tests that run the site's code
 * in-process. Folder is fixed once per test run, so each Reset rebuilds the same file there and
 * points |DataDirectory| at it. SourceRoot is found by walking up from the test binaries, and Site
 * also uses it.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace DraleLio.Tests
{
    /// <summary>
    /// A fresh database made from the shipped script for every test that asks, in a folder of its
    /// own that |DataDirectory| points at.
    /// </summary>
    public static class TestDatabase
    {
        public static readonly string SourceRoot = FindSourceRoot();
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "draleliotest-" + Guid.NewGuid().ToString("N"));

        public static void Reset()
        {
            Directory.CreateDirectory(Folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", Folder);
            Create(Path.Combine(Folder, "IxlaTro.db"));
        }

        public static void Create(string file)
        {
            // Collecting and waiting for finalizers lets connections that were never closed
            // release the file before it is deleted.
            if (File.Exists(file))
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                File.Delete(file);
            }
            using (var connection = new SQLiteConnection("Data Source=" + file))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    // The whole script runs as one command text, with its statements run in order
                    // on a new empty file.
                    command.CommandText = File.ReadAllText(Path.Combine(SourceRoot, "App_Data", "IxlaTro.sql"));
                    command.ExecuteNonQuery();
                }
            }
        }

        public static object Scalar(string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(Folder, "IxlaTro.db")))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    return command.ExecuteScalar();
                }
            }
        }

        private static string FindSourceRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the output folder until an ancestor holds src/App_Data/IxlaTro.sql. If
            // none does, dir ends as null and the next line throws.
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "src", "App_Data", "IxlaTro.sql")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "src");
        }
    }
}
