/*
 * Lists three machine types, ending with the combined generator_or_condenser member.
 */
namespace GarneBex
{
    public enum SynchronousMachineType
    {
        generator,
        condenser,
        generator_or_condenser
    }
}
