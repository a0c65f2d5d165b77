// Stand-in for the Welravia library's CLibraryUtils: integer conversion and entity logging.
using System;
using System.IO;
using System.Text.Json;
using Welravia.Library.Entities;

namespace Welravia.Library.Utils
{
    public static class CLibraryUtils
    {
        public static int ForceInt(object value, int defaultValue)
        {
            if (value is int i)
            {
                return i;
            }
            return int.TryParse(value as string, out int parsed) ? parsed : defaultValue;
        }

        public static void LogEntity(CAppSettings appSettings, IArchiveable entity, string folder)
        {
            Append(appSettings, folder, entity.GetType().Name,
                entity.GetType().Name + "\t" + entity.ArchiveKey + "\t" + JsonSerializer.Serialize(entity, entity.GetType()));
        }

        internal static void Append(CAppSettings appSettings, string folder, string name, string line)
        {
            string dir = Path.Combine(appSettings.LogPath, folder.Replace('\\', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(dir);
            File.AppendAllText(Path.Combine(dir, name + ".log"), DateTime.Now.ToString("o") + "\t" + line + Environment.NewLine);
        }
    }
}
