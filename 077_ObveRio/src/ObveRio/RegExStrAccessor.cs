/*
 * Declares RegExStrAccessor, which holds only an empty public constructor.
 */
namespace ObveRio
{
    public class RegExStrAccessor 
    {
        public RegExStrAccessor()
        {
        }
    }
}
