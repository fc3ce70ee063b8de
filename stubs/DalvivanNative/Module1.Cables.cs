// Stand-in of the native side of DALVIVAN for the cable manager (compiled into 055): the header texts the
// cable manager reads as `new String(Module1.x)` are hidden native strings, so each stands here as an empty
// text (no decoding, no invented text); cxyn/cqyi give the study standard, 1 (ANSI) without a native project.
internal partial class Module1
{
    internal static int cxyn() => 0;
    internal static int cqyi(int project) => 1;
    internal static readonly char[] cnyw = new char[0];
    internal static readonly char[] cnyy = new char[0];
    internal static readonly char[] cnyz = new char[0];
    internal static readonly char[] cnzp = new char[0];
    internal static readonly char[] cnzr = new char[0];
    internal static readonly char[] cnzw = new char[0];
    internal static readonly char[] coaa = new char[0];
    internal static readonly char[] coak = new char[0];
    internal static readonly char[] coal = new char[0];
    internal static readonly char[] coan = new char[0];
    internal static readonly char[] coaw = new char[0];
    internal static readonly char[] coax = new char[0];
    internal static readonly char[] cobi = new char[0];
    internal static readonly char[] cobw = new char[0];
    internal static readonly char[] cocc = new char[0];
    internal static readonly char[] coct = new char[0];
    internal static readonly char[] cocw = new char[0];
    internal static readonly char[] cocx = new char[0];
    internal static readonly char[] cocz = new char[0];
    internal static readonly char[] codd = new char[0];
    internal static readonly char[] code = new char[0];
    internal static readonly char[] codk = new char[0];
    internal static readonly char[] codl = new char[0];
    internal static readonly char[] codn = new char[0];
    internal static readonly char[] codr = new char[0];
    internal static readonly char[] codt = new char[0];
    internal static readonly char[] codw = new char[0];
    internal static readonly char[] coec = new char[0];
    internal static readonly char[] coed = new char[0];
    internal static readonly char[] coef = new char[0];
    internal static readonly char[] coej = new char[0];
    internal static readonly char[] coel = new char[0];
    internal static readonly char[] coen = new char[0];
    internal static readonly char[] coeq = new char[0];
    internal static readonly char[] coet = new char[0];
    internal static readonly char[] coex = new char[0];
    internal static readonly char[] coey = new char[0];
    internal static readonly char[] coff = new char[0];
    internal static readonly char[] cofh = new char[0];
    internal static readonly char[] cofl = new char[0];
    internal static readonly char[] cofy = new char[0];
}
