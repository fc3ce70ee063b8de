namespace ZALMEDOR
{
    /// <summary>
    /// A utility class for making reading XML files easier
    /// </summary>
    public class ReaderUtil
    {
    }
}
