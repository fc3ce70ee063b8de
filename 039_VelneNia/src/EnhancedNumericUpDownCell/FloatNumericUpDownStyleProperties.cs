/*
 * Adds a custom FloatNumericUpDownProperties value to Syncfusion grid cell styles. It registers a
 * StyleInfoProperty and stores the value inside the wrapped GridStyleInfo. Static setup registers
 * the property first, then builds a Default wrapper over GridStyleInfo.Default that carries
 * FloatNumericUpDownProperties.Default. Wrappers made by the constructor or the explicit cast read
 * and write the style they wrap.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Styles;
using System.Windows.Forms;

namespace EnhancedNumericUpDownCell
{
    public class FloatNumericUpDownStyleProperties : GridStyleInfoCustomProperties
    {

        #region " Decl "

        /// <summary>
        /// Owner type for the registration. Static initializers run in textual order, so t is set
        /// before the next field uses it.
        /// </summary>
        private static Type t = typeof(FloatNumericUpDownStyleProperties);
        /// <summary>
        /// Key under which each style stores the custom value. Every wrapper reads and writes
        /// through this one registration.
        /// </summary>
        private static readonly StyleInfoProperty NumericUpDownInfoProperty =
            CreateStyleInfoProperty(t, "FloatNumericUpDownProperties");

        private static FloatNumericUpDownStyleProperties defaultObject;
        #endregion

        #region " Constructor "
        static FloatNumericUpDownStyleProperties()
        {
            // The static constructor runs after the static field initializers. So the property is
            // already registered when the line below stores a value through it.
            defaultObject = new FloatNumericUpDownStyleProperties(GridStyleInfo.Default);
            defaultObject.FloatNumericUpDownProperties = EnhancedNumericUpDownCell.FloatNumericUpDownProperties.Default;
        }
        #endregion




        #region " Properties "
        /// <summary>
        /// Gets the default instance.
        /// </summary>
        public static FloatNumericUpDownStyleProperties Default
        {
            get
            {
                return defaultObject;
            }
        }
        #endregion

        #region " Methods "
        /// <summary>
        /// The body is empty. Calling it still runs the static constructor if it has not run yet,
        /// which forces registration and Default setup.
        /// </summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// Defines an explicit conversion of a <see cref="GridStyleInfo"></see> to a <see cref="FloatNumericUpDownStyleProperties"></see> object.
        /// </summary>
        /// <param name="style">The style.</param>
        public static explicit operator FloatNumericUpDownStyleProperties(GridStyleInfo style)
        {
            // Each cast builds a new wrapper. Two wrappers over the same style see the same stored
            // value.
            return new FloatNumericUpDownStyleProperties(style);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FloatNumericUpDownStyleProperties"></see> class.
        /// </summary>
        /// <param name="style">Style that contains the custom properties to initialize.</param>
        public FloatNumericUpDownStyleProperties(GridStyleInfo style)
            : base(style)
        {
        }

        public FloatNumericUpDownStyleProperties()
        {
        }
        #endregion

        #region " Public Members "

        [
        Browsable(true),
        Category("Custom"),
        Description("Numeric Up Down properties"),

        ]
        public EnhancedNumericUpDownCell.FloatNumericUpDownProperties FloatNumericUpDownProperties
        {
            // Reads the value stored under the registered key and casts it. A stored value of
            // another type makes the cast throw InvalidCastException.
            get { return (EnhancedNumericUpDownCell.FloatNumericUpDownProperties)style.GetValue(NumericUpDownInfoProperty); }
            set { style.SetValue(NumericUpDownInfoProperty, value); }
        }
        #endregion
    }
}
