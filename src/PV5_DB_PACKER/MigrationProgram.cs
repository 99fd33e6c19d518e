/*
 * Re-packs the AldaVio VistaDB database in place through the VistaDB Database Driver API. Main
 * runs straight through: build the path, check that the file exists, show a banner, wait for
 * Enter, pack, then report completion.
 */
using System;
using System.IO;
using VistaDB.DDA;

namespace VistaDbMigration
{
    internal class MigrationProgram
    {
        internal static void Main(string[] args)
        {
            String pw = "<VISTADB_MASTER_PASSWORD>";

            // The path sits under the machine-wide common application data folder, so every user
            // account resolves the same database file.
            String pathToAldaVioDatabse = String.Format("{0}\\IxsaBex\\data\\applications\\aldaVio\\{1}",
                                            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                            "AldaVio.Data.vdb6");

            // With no file there is nothing to pack, so the user is told and Enter is awaited
            // before exiting, keeping the message visible.
            if(!File.Exists(pathToAldaVioDatabse))
            {
               Console.WriteLine("Es wurde keine AldaVio.Data.vdb6 Datei unter %CommonApplicationData%\\IxsaBex\\data\\applications\\aldaVio\\ gefunden");
               Console.ReadLine();
               return;
            }


            Console.WriteLine("************************************************************************************");
            Console.WriteLine("**                                                                            *****");
            Console.WriteLine("** AldaVio-pv5-db-packer V2.0                                                 *****");
            Console.WriteLine("**                                                                            *****");
            Console.WriteLine("** Das Tool passt die vdb5-Datei auf die 64bit-Architektur von PV5/PV6 an!     *****");
            Console.WriteLine("**                                                                            *****");
            Console.WriteLine("**                                                                            *****");
            Console.WriteLine("************************************************************************************");
            Console.WriteLine("Am besten beendet man alle PULSE-Produkte und VELMERIX-Anwendungen, die auf die Datenbank zugreifen.");
            Console.WriteLine("Mit Enter starten Sie den Prozess");
            // Packing starts only after this Enter, giving time to close other programs holding
            // the database open.
            Console.ReadLine();


            var dda = VistaDBEngine.Connections.OpenDDA();
            // The same password is passed as old and new password, so the packed database keeps
            // its password.
            dda.PackDatabase(pathToAldaVioDatabse, pw, pw, 4, 0, false, false, null);

            Console.WriteLine("Prozess ist abgeschlossen");
            Console.WriteLine("Sie können AldaVio nun starten");
            Console.ReadLine();
        }
    }
}
