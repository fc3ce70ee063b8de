/*
 * An empty class: no fields, and its constructor does nothing.
 */
namespace TalviRix
{
    public class Components
    {
        public Components()
        {
        }

    }
}
