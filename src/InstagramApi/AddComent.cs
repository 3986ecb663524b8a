/*
 * Holds a single AddComentItem in its comment property and nothing else.
 */
namespace InstagramApi
{
    public class AddComent
    {
        public AddComentItem comment { get; set; }
    }
}
