
/*
 * Holds an array of InPopular entries, which is null until assigned.
 */
namespace InstagramApi
{
    public class UsertagsPopular
    {
        public InPopular[] _in
        {
            get;
            set;
        }

    }
}
