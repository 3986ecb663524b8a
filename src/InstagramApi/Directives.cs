namespace InstagramApi
{
    /// <summary>
    /// Messages shown when the service refuses a request or does not answer in time.
    /// </summary>
    public static class Directives
    {
        public const string EXPLICITLY_FORBIDDEN = "The service refused the request.";
        public const string TIMEOUT = "The service did not answer in time.";
    }
}
