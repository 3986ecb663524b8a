/*
 * Pairs a status string with a did_delete flag, which stays false unless set.
 */
namespace InstagramApi
{
    public class DeleteMedia
    {
        public string status { get; set; }
        public bool did_delete { get; set; }
    }
}
