/*
 * Adds two private combo box classes and two private enums to the theme editor form, and defines
 * kVValue, a serializable record pairing a voltage with a color name, a line thickness and an
 * active flag, plus two comparers that order kVValue objects by voltage. ImageComboBox swaps in a
 * list control whose text drawing does nothing and gives its text box zero width, so item text is
 * not drawn; before each popup it sizes the popup to its own width. kVValue equality looks only at
 * voltage and color name, the latter ignoring case.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Tools;
using LorraTix;

namespace QuadeVex
{
    public partial class ThemeEditor : Form, IThemeHandler
    {
        #region statics
        static Brush m_SelectBrush = new SolidBrush(Color.FromKnownColor(KnownColor.ActiveCaption));
        static Color defAddColor = Color.Black;
        static float LowestkV = (float)0.0005;
        static float HighestkV = (float)9999.0050;
        #endregion

        #region Custom ComboBoxes used
        private class ImageComboBox : ComboBoxAdv
        {
            public ImageComboBox()
            {
                this.PopupContainer.BeforePopup += new System.ComponentModel.CancelEventHandler(this.PopupContainer_BeforePopup);
            }
            
            private void PopupContainer_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
            {
                 this.PopupContainer.Width = this.Width;
            }

            protected override ListControl CreateListControl()
            {
                return new ImageComboListBox(this);}

            protected override void SetTextBoxBounds(Rectangle rect)
            {
                // Keeps the given position and height but forces width 0, so the editable text
                // area takes no space.
                base.SetTextBoxBounds(new Rectangle(rect.X, rect.Y, 0, rect.Height));
            }

            protected override void UpdatePopupControlBounds()
            {
                base.UpdatePopupControlBounds();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // Removal works because a new delegate for the same instance and method
                    // compares equal to the one added in the constructor.
                    this.PopupContainer.BeforePopup -= new System.ComponentModel.CancelEventHandler(this.PopupContainer_BeforePopup);
                }

                base.Dispose(disposing);
            }
        }

        private class ImageComboListBox : ComboListBox
        {
            public ImageComboListBox(ComboBoxAdv combo)
                : base(combo)
            {
               
            }

            protected override void DrawText(DrawItemEventArgs e)
            {
            }
        }
        #endregion


        private enum SORT_TYPES
        { 
            ASCENDING = 0,
            DESCENDING,
        };

        private enum ACTION_TYPES
        { 
            NONE = 0,
            ADDING = 1,
        };
    }
    #region kVValue
    [Serializable]
    public class kVValue
    { 
        /// <summary>
        /// XmlSerializer writes only public members, so this field goes out through the Value
        /// property.
        /// </summary>
        protected float BuskVValue;
        protected string ColorName = string.Empty;

        public kVValue()
        {
            this.BuskVValue = 0f;
            this.ColorName = string.Empty;
            this.LineThickness = 1f;
            this.Active = true;
        }

        public kVValue(float kV, string name)
            : this()
        { 
            BuskVValue = kV;
            ColorName = name;
        }

        /// <summary>
        /// Chains through (kV, name) to the parameterless constructor, so kVValue(13.8f, "Red", 2f,
        /// false) ends with thickness 2 and Active false after defaults 1 and true were set.
        /// </summary>
        public kVValue(float kV, string name, float thickness, bool active)
            : this(kV, name)
        {
            LineThickness = thickness;
            Active = active;
        }

        #region overrides

        /// <summary>
        /// A constant hash stays consistent with Equals, since equal objects always share it;
        /// hashed collections then put every kVValue in one bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// The runtime types must match exactly, so a subclass instance never equals a kVValue.
        /// Voltage compares by exact float equality and color names after ToLower, so 13.8 "Red"
        /// equals 13.8 "red" whatever their thickness or Active flag.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj.GetType() != GetType())
                return false;

            kVValue other = (kVValue)obj;
            return this.BuskVValue == other.BuskVValue && this.ColorName.ToLower() == other.ColorName.ToLower();
        }

        #endregion

        #region properties

        [System.Xml.Serialization.XmlAttribute("Value")]
        public float Value
        { 
            get
            {
                return this.BuskVValue;
            }

            set
            {
                this.BuskVValue = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("kVColor")]
        public string kVColor
        { 
            get
            {
                return this.ColorName;
            }

            set
            {
                this.ColorName = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Active")]
        public bool Active
        { 
            get;

            set;
        }

        [System.Xml.Serialization.XmlAttribute("LineThickness")]
        public float LineThickness
        { 
            get;

            set;
        }

        #endregion
    }
    #endregion

    #region kVValue Compares
    public class kVValuesAscendingOrder : IComparer 
    { 
        /// <summary>
        /// Orders by Value from low to high: 0.48 against 13.8 gives -1, so 0.48 comes first. A
        /// null on either side, equal values or NaN give 0; a non-null argument that is not a
        /// kVValue throws InvalidCastException.
        /// </summary>
        int IComparer.Compare(object x, object y)
        {
            if (x != null && y != null)
            {
                kVValue left = (kVValue)x;
                kVValue right = (kVValue)y;

                if (left.Value < right.Value)
                {
                    return -1;
                }
                else if (left.Value > right.Value)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }

            return 0;
        }
    }

    public class kVValuesDescendingOrder : IComparer
    {
        /// <summary>
        /// Same test with the signs swapped: 0.48 against 13.8 gives 1, so 13.8 comes first; nulls
        /// and ties still give 0.
        /// </summary>
        int IComparer.Compare(object x, object y)
        {
            if (x != null && y != null)
            {
                kVValue left = (kVValue)x;
                kVValue right = (kVValue)y;

                if (left.Value < right.Value)
                {
                    return 1;
                }
                else if (left.Value > right.Value)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }

            return 0;
        }
    }
    #endregion
}
