/*
 * Downloads a URL to a file synchronously through one shared HttpClient, blocking the calling
 * thread until the whole body is read.
 */
using System;
using System.IO;
using System.Net.Http;

namespace DownloadModule
{
    /// <summary>
    /// Http帮助类
    /// </summary>
    public class HttpHelper
    {
        private static readonly HttpClient _client = new HttpClient();

        /// <summary>
        /// Downloads originPath into targetPath, creating the folder; a failed request throws.
        /// </summary>
        public void Dowload(string originPath, string targetPath)
        {
            using (var response = _client.GetAsync(originPath).GetAwaiter().GetResult())
            {
                // A failed status throws here, before any folder or file is created.
                response.EnsureSuccessStatusCode();
                var folder = Path.GetDirectoryName(targetPath);
                // A bare file name has an empty directory part, so no folder is made.
                if (!string.IsNullOrEmpty(folder))
                    Directory.CreateDirectory(folder);
                File.WriteAllBytes(targetPath, response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult());
            }
        }
    }
}
