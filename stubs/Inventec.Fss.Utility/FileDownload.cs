// Stand-in for the file-store client: a stored file is read from below the folder that the host
// program's setting "FssFolder" (appSettings) names; a relative folder lies below the program's own folder.
using System;
using System.Configuration;
using System.IO;

namespace Inventec.Fss.Utility
{
    public static class FileDownload
    {
        public static MemoryStream GetFile(string fileUrl)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["FssFolder"] ?? "");
            return new MemoryStream(File.ReadAllBytes(Path.Combine(folder, fileUrl)));
        }
    }
}
