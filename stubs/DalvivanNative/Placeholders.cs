// Placeholder layouts of native types of the DALVIVAN module (stand-in; opaque, no native code runs here).
namespace FenbeRex
{
    public partial struct NorritixNativeHandle { }
    public partial struct ActionSet { }
    public partial struct IntValue4 { }
}
