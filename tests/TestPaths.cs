/*
 * Finds the checkout root by walking up from the test assembly's folder to the first folder that
 * holds src/Database/schema.sql.
 */
using System;
using System.IO;

namespace PD2015.Tests
{
    internal static class TestPaths
    {
        /// <summary>The checkout's root folder, found upwards from the test assembly.</summary>
        internal static readonly string RepoRoot = Find(AppDomain.CurrentDomain.BaseDirectory);

        private static string Find(string folder)
        {
            while (!File.Exists(Path.Combine(folder, "src", "Database", "schema.sql")))
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            return folder;
        }
    }
}
