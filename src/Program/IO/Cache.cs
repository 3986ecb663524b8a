using System.IO;
using System.Net;
using InstagramApi;

namespace Program.IO
{
    /// <summary>
    /// Local copies of the service's pictures, under DataDir/cache.
    /// </summary>
    public static class Cache
    {
        /// <summary>
        /// The file of the URL's copy, downloaded there when it is missing. When the download
        /// fails, the file stays missing.
        /// </summary>
        public static FileInfo Get(string url)
        {
            var file = new FileInfo(Path.Combine(Instagram.DataDir, "cache", Service.Encrypt(url) + Path.GetExtension(new System.Uri(url).AbsolutePath)));
            if (!file.Exists)
            {
                try
                {
                    file.Directory.Create();
                    using (var client = new WebClient())
                        client.DownloadFile(url, file.FullName);
                    file.Refresh();
                }
                catch (WebException)
                {
                }
            }
            return file;
        }
    }
}
