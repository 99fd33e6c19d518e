/*
 * Runs MigrationProgram.Main with console output captured and two empty input lines, then checks
 * the printed text and that the database file keeps its contents after packing. The two Main tests
 * share one fixed database path, so the file one test creates is deleted again before the other
 * expects it to be absent. The helper test checks that ConvertVDB3ToVDB6 leaves a temporary file's
 * text unchanged.
 */
using System;
using System.IO;
using AldaVio.HelperClasses;
using VistaDbMigration;
using Xunit;

namespace AldaVio.Tests
{
    public class MigrationProgramTests
    {
        static readonly string Database = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                                          + "\\IxsaBex\\data\\applications\\aldaVio\\AldaVio.Data.vdb6";

        static StringWriter ConsoleWithTwoEnters()
        {
            var output = new StringWriter();
            Console.SetOut(output);
            // Each console line read in Main takes one of these empty lines; a third ReadLine
            // would return null.
            Console.SetIn(new StringReader("\n\n"));
            return output;
        }

        [Fact]
        public void PacksTheDatabaseInPlace()
        {
            File.WriteAllText(Database, "aldaVio data");
            try
            {
                var output = ConsoleWithTwoEnters();
                MigrationProgram.Main(new string[0]);
                Assert.Contains("Prozess ist abgeschlossen", output.ToString());
                Assert.Equal("aldaVio data", File.ReadAllText(Database));
            }
            finally
            {
                // Deleting in finally keeps a failed assertion from leaving the file behind for
                // WarnsAndStopsWithoutDatabase.
                File.Delete(Database);
            }
        }

        [Fact]
        public void WarnsAndStopsWithoutDatabase()
        {
            var output = ConsoleWithTwoEnters();
            MigrationProgram.Main(new string[0]);
            Assert.Contains("Es wurde keine AldaVio.Data.vdb6 Datei", output.ToString());
            // The missing-file branch must print its warning and skip the completion message.
            Assert.DoesNotContain("Prozess ist abgeschlossen", output.ToString());
        }
    }

    public class VistaDBHelpersTests
    {
        [Fact]
        public void ConvertKeepsTheDatabase()
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, "vdb3 data");
            VistaDBHelpers.ConvertVDB3ToVDB6(file, "pw");
            Assert.Equal("vdb3 data", File.ReadAllText(file));
            File.Delete(file);
        }
    }
}
