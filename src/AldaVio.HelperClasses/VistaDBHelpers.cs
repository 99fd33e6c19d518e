using System;
using VistaDB.DDA;

namespace AldaVio.HelperClasses 
{
    public static class VistaDBHelpers
    {
        public enum ConversionReturnValues
        {
            Successs,
            NoConversionNeeded,
            Failed
        };

        static readonly IVistaDBDDA DDA = VistaDBEngine.Connections.OpenDDA(); // Database Driver API (DDA)

        public static void ConvertVDB3ToVDB6(string pathToVdb3File, string pw)
        {
            var dda = VistaDBEngine.Connections.OpenDDA(); // Database Driver API (DDA)

            // The same password is passed as both current and new, so packing keeps the file's
            // password unchanged.
            dda.PackDatabase(pathToVdb3File, pw, pw, 4, 0, false, false, null);
        }

        /// <summary>
        /// Sets a password on a file that has none by packing it.
        /// </summary>
        static void LetCreateKeyVDB6(String filename,
                                    String pw)
        {
            var dda = VistaDBEngine.Connections.OpenDDA(); // Database Driver API (DDA)
            //No password used so the current password is null
            dda.PackDatabase(filename, null, pw, 4, 0, false, false, null);
        }
    }
}
