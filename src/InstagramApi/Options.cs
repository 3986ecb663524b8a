using System.Configuration;

namespace InstagramApi
{
    public class Options
    {
        /// <summary>
        /// Seconds to wait for an upload: the App.config setting Timeout, else 30.
        /// </summary>
        public int Timeout { get; set; } = int.TryParse(ConfigurationManager.AppSettings["Timeout"], out var timeout) ? timeout : 30;
    }
}
