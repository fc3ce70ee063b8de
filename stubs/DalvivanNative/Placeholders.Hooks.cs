// Placeholder layouts of native types of the DALVIVAN module (stand-in; opaque, no native code runs here):
// the native main frame (ccE) and the host dialog of the sliding viewer (Kp).
namespace FenbeRex
{
    public partial struct ccE { }
    public partial struct Kp { }
}
