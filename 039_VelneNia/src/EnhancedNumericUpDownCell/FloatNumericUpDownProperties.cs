using System;

namespace EnhancedNumericUpDownCell
{
    /// <summary>
    /// Settings of a floating-point up-down cell, kept on a grid style by FloatNumericUpDownStyleProperties.
    /// </summary>
    [Serializable]
    public class FloatNumericUpDownProperties
    {
        private static readonly FloatNumericUpDownProperties defaultObject = new FloatNumericUpDownProperties();

        /// <summary>The settings a style has when none were set on it.</summary>
        public static FloatNumericUpDownProperties Default
        {
            get { return defaultObject; }
        }
    }
}
