// Stand-in of the C++ library's iterator-tag hierarchy: a random-access tag is also a forward tag.
namespace std
{
    public partial struct random_access_iterator_tag
    {
        public static implicit operator forward_iterator_tag(random_access_iterator_tag tag) => default;
    }
}
