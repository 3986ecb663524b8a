
/*
 * Pairs a position array, which has no fixed length and may be null, with a User2Popular.
 */
namespace InstagramApi
{
    public class InPopular
    {
        public float[] position
        {
            get;
            set;
        }

        public User2Popular user
        {
            get;
            set;
        }

    }
}
