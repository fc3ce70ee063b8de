namespace FenbeRex
{
    /// <summary>
    /// Label lines of a relay level's 51 (time overcurrent) and short-time sub-elements: the
    /// parts of the relay label's lines (<see cref="RelayLabel"/>) that belong to them.
    /// </summary>
    public static class Relay51PropertyFactory
    {
        /// <summary>The id lines: the id and the level.</summary>
        public static string[] a()
        {
            return RelayLabel.a();
        }

        /// <summary>The setting lines of the 51 element.</summary>
        public static string[] d()
        {
            return new string[] {
                RelayLabel.PickupTemplate,
                RelayLabelFormats.PrimaryAmps51Template,
                RelayLabel.TimeDialTemplate,
                LabelElement.ShiftFactorLabel
            };
        }

        /// <summary>The setting lines of the short-time element.</summary>
        public static string[] f()
        {
            return new string[] {
                RelayLabel.PickupTemplate,
                RelayLabel.TimeDialTemplate
            };
        }
    }

    /// <summary>Label lines of a relay level's 50 (instantaneous) sub-element.</summary>
    public static class Relay50PropertyFactory
    {
        /// <summary>The id lines: the id and the level.</summary>
        public static string[] a()
        {
            return RelayLabel.a();
        }

        /// <summary>The setting lines of the 50 element.</summary>
        public static string[] d()
        {
            return new string[] {
                RelayLabel.InstantaneousTemplate,
                RelayLabelFormats.PrimaryAmps50Template,
                RelayLabel.DelayTemplate
            };
        }
    }
}
