/*
 * Carries one media_id as a long, so it can hold values beyond the int range.
 */
namespace InstagramApi
{
    public class AddComentItem
    {
        public long media_id { get; set; }
    }
}
