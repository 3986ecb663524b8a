using System.Net;

namespace InstagramApi
{
    public static class CookieCollectionExtensions
    {
        /// <summary>
        /// The value of the cookie named key, or null when there is none.
        /// </summary>
        public static string ParseValueByKey(this CookieCollection cookies, string key) => cookies[key]?.Value;
    }
}
