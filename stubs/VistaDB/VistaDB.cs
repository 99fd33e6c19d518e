// Stand-in for the VistaDB engine, which no package registry serves: only the members that the AldaVio code calls.
// PackDatabase writes the database file anew, a packed copy that replaces the original in place.
using System.IO;

namespace VistaDB.DDA
{
    public delegate void PackCallback(int percentDone);

    public interface IVistaDBDDA
    {
        void PackDatabase(string fileName, string encryptionKey, string newEncryptionKey, int newPageSize, int newLcid,
                          bool newCaseSensitive, bool backup, PackCallback callback);
    }

    public static class VistaDBEngine
    {
        public static class Connections
        {
            public static IVistaDBDDA OpenDDA()
            {
                return new FileDDA();
            }
        }

        class FileDDA : IVistaDBDDA
        {
            public void PackDatabase(string fileName, string encryptionKey, string newEncryptionKey, int newPageSize, int newLcid,
                                     bool newCaseSensitive, bool backup, PackCallback callback)
            {
                var packedFile = fileName + ".packed";
                File.Copy(fileName, packedFile, true);
                File.Move(packedFile, fileName, true);
            }
        }
    }
}
