/*
 * Pairs a source identifier with a target identifier for one directed connection.
 */
namespace SolbeRo
{
  class FromTo
  {
    public string fromGuid;
    public string toGuid;

    public FromTo(string from, string to)
    {
      this.fromGuid = from;
      this.toGuid = to;
    }
  }
}
