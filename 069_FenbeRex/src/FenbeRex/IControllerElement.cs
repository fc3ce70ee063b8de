/*
 * Contract for controller graph elements: availability and enabled flags, controller type and
 * properties, and calls that refresh label state and multipliers.
 */
namespace FenbeRex
{
    internal interface IControllerElement
    {
        bool Available { get; set; }
        bool AvailableAndEnabledFlag();
        LorraTix.ControllerTypeEnum ControllerType { get; set; }
        bool Enabled { get; set; }
        LorraTix.CGraphElementProperties Properties { get; set; }
        void UpdateLabelState();
        void UpdateMultipliers();
    }
}
