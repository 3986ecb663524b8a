/*
 * One tag entry with a name, a string id and a media_count stored as a double.
 */
namespace InstagramApi
{
    public class Result
    {
        public double media_count { get; set; }
        public string name { get; set; }
        public string id { get; set; }
    }
}
