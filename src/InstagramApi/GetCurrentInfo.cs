/*
 * Wraps a status string and a GetCurrentInfoUser that holds the profile fields.
 */
namespace InstagramApi
{
    public class GetCurrentInfo
    {
        public string status { get; set; }
        public GetCurrentInfoUser user { get; set; }
    }
}
