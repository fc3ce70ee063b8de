namespace SolbeRo
{
    public class Test
    {
        public Test()
        {
        }
        public Test(string name)
        {
            Name = name;
        }
        public string Name { get; set; }
    }
}
