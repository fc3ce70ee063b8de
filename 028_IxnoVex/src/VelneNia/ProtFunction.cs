namespace VelneNia
{
    /// <summary>Part of a protective-device function entry: its name, a property or its settings.</summary>
    public enum ProtFunction : short
    {
        name, property, settings
    }
}
