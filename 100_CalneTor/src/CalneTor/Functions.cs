/*
 * Bundles one instance each of six function-group classes, all created by the constructor and kept
 * in private fields for the object's whole lifetime.
 */
namespace CalneTor
{
    public class Functions
    {
        BaseFunctions baseFunc;
        CapacitorFunctions capFunc;
        CableFunctions cabFunc;
        LoadFunctions loadFunc;
        MotorFunctions motorFunc;
        XFormFunctions xFormFunc;

        public Functions()
        {
            baseFunc = new BaseFunctions();
            capFunc = new CapacitorFunctions();
            cabFunc = new CableFunctions();
            loadFunc = new LoadFunctions();
            motorFunc = new MotorFunctions();
            xFormFunc = new XFormFunctions();
        }

    }
}
