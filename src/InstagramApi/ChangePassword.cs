/*
 * Keeps only a status string; no other result field is stored.
 */
namespace InstagramApi
{
    public class ChangePassword
    {
        public string status { get; set; }
    }
}
