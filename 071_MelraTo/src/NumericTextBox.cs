/*
 * A TextBox that limits typed characters to those of a number and, when focus leaves, parses,
 * clamps and reformats a changed entry, then flags it as modified. OnEnter keeps a copy of the
 * text and OnLeave compares against it: only a changed entry is parsed, clamped to
 * MinValue..MaxValue and formatted with the pattern DecLen selects, or reverted to that copy if
 * parsing throws. The AllowText, IntegerOnly and AllowNegative flags steer both the key filter and
 * the leave-time parsing. SetEnvironment's checker mode skips all of that and swallows two kinds
 * of key message. ToInteger, ToUInteger and ToSingle read the text back and fall back to zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.InteropServices;
namespace MelraTo
{
    /// <summary>
    /// Summary description for NumericTextBox.
    /// This control accepts only numbers
    /// </summary>
    public class NumericTextBox : System.Windows.Forms.TextBox
    {

        /// <summary>
        /// m_displayChangedData turns on recolouring of modified entries; m_checkerMode skips the
        /// enter backup and the leave checks and swallows typed input.
        /// </summary>
        private bool m_displayChangedData, m_checkerMode;
        /// <summary>
        /// m_text is free-text mode, which bypasses the key filter and all parsing; m_modified is
        /// set by OnLeave after an accepted change and can be read or set through VModified.
        /// </summary>
        private bool m_text, m_integer, m_negative, m_modified;
        /// <summary>
        /// True only while base.OnLeave runs after an accepted change, so Leave handlers can ask
        /// IsTextChanged whether this exit changed the value.
        /// </summary>
        private bool m_editChange;

        /// <summary>
        /// The normal colours are captured from the control at construction and are what the
        /// recolouring restores; the verify colour marks modified entries.
        /// </summary>
        private System.Drawing.Color m_verifyColor, m_normalColor;
        private System.Drawing.Color m_normalBkColor;
        /// <summary>
        /// Text captured on enter; OnLeave compares against it and restores it when parsing throws.
        /// It stays null until the first enter outside checker mode.
        /// </summary>
        private string bkupText;

        /// <summary>
        /// Inclusive clamp bounds used by OnLeave; they default to 0 and 999.99.
        /// </summary>
        private float m_minVal, m_maxVal;
        /// <summary>
        /// Index into formatter, kept between 0 and 6 by DecLen.
        /// </summary>
        private byte m_decFmt;
        /// <summary>
        /// Index n allows up to n optional decimals, e.g. index 2, "{0:0.##}", turns 3.14159 into
        /// "3.14" and 2.5 into "2.5", with no trailing zeros.
        /// </summary>
        private string[] formatter;

        #region Constructors and destructors

        public NumericTextBox()
            : base()
        {
            InitializeComponent();

            // The patterns are only built at run time; in designer mode formatter stays null.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                formatter = new string[7];
                this.formatter[0] = "{0:0}";
                this.formatter[1] = "{0:0.#}";
                this.formatter[2] = "{0:0.##}";
                this.formatter[3] = "{0:0.###}";
                this.formatter[4] = "{0:0.####}";
                this.formatter[5] = "{0:0.#####}";
                this.formatter[6] = "{0:0.######}";
                this.m_displayChangedData = false;
                this.m_checkerMode = false;
            }
            else
            {
                this.m_displayChangedData = false;
                this.m_checkerMode = false;
            }

            this.m_text = false;
            m_integer = false;
            m_negative = false;
            m_modified = false;
            // The verify colour starts equal to the fore colour, so recolouring shows nothing
            // until VerifyColor is set.
            this.m_verifyColor = this.ForeColor;
            this.m_normalColor = this.ForeColor;
            this.m_normalBkColor = this.BackColor;
            bkupText = null;
            this.m_editChange = false;
            m_minVal = 0;
            m_maxVal = 999.99F;
            this.m_decFmt = 2;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// stgLock forces checker mode on whatever checker says; displayChanged enables the
        /// recolouring done by VModified and OnLeave.
        /// </summary>
        public void SetEnvironment(bool stgLock, bool checker, bool displayChanged)
        {
            this.m_checkerMode = checker;
            if (stgLock)
            {
                this.m_checkerMode = true;
            }
            this.m_displayChangedData = displayChanged;
        }
        public bool IsTextChanged()
        {
            return this.m_editChange;
        }
        /// <summary>
        /// Returns 0 in free-text mode and for any text Int32.Parse rejects (empty, decimal, out of
        /// range), so a stored 0 and a failed parse look the same.
        /// </summary>
        public int ToInteger()
        {
            if (m_text)
            {
                return 0;
            }
            int val = 0;
            try
            {
                val = Int32.Parse(this.Text);
            }
            catch (Exception)
            {
                //NOP
            }
            return val;
        }
        /// <summary>
        /// Returns 0 whenever free text or negatives are allowed, whatever the text holds;
        /// otherwise UInt32.Parse with 0 on failure.
        /// </summary>
        public UInt32 ToUInteger()
        {
            if (m_text)
            {
                return UInt32.MinValue;
            }
            if (m_negative)
            {
                return UInt32.MinValue;
            }
            uint val = 0;
            try
            {
                val = UInt32.Parse(Text);
            }
            catch (Exception)
            {
                //NOP
            }
            return val;
        }
        /// <summary>
        /// Returns 0 in free-text and integer-only modes; otherwise the text is parsed with the
        /// current culture.
        /// </summary>
        public float ToSingle()
        {
            if (m_text)
            {
                return 0F;
            }
            if (m_integer)
            {
                return 0F;
            }
            float val = 0;
            try
            {
                val = float.Parse(this.Text);
            }
            catch (Exception)
            {
                //NOP
            }
            return val;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Free text authorized
        /// </summary>
        public bool AllowText
        {
            get { return this.m_text; }
            set
            {
                this.m_text = value;
            }
        }

        /// <summary>
        /// Only integer values authorized
        /// </summary>
        public bool IntegerOnly
        {
            get { return this.m_integer; }
            set
            {
               this.m_integer = value;
            }
        }

        //////////////////////////////////////////////////////////////
        // Property accessors
        ///////////////////////////////////////////////////////////

        public float MinValue
        {
            get { return this.m_minVal; }
            set
            {
                // While negatives are disallowed a negative bound is ignored and the old value
                // kept, and the flag is read at assignment time, so AllowNegative must be set
                // before a negative MinValue.
                if (m_negative)
                {
                    this.m_minVal = value;
                }
                else
                {
                    if (value >= 0)
                    {
                        this.m_minVal = value;
                    }
                }
            }
        }

        public float MaxValue
        {
            get { return this.m_maxVal; }
            set
            {
                // Same rule as MinValue: a negative MaxValue is dropped unless AllowNegative was
                // set first.
                if (this.m_negative)
                {
                    this.m_maxVal = value;
                }
                else
                {
                    if (value >= 0)
                    {
                        this.m_maxVal = value;
                    }
                }
            }
        }

        public byte DecLen
        {
            get { return m_decFmt; }
            set
            {
                // Values of 7 or more saturate at 6, the last formatter index, e.g. 10 becomes 6.
                if (value < 7)
                {
                    m_decFmt = value;
                }
                else
                {
                    m_decFmt = 6;
                }
            }
        }

        public bool AllowNegative
        {
            get { return m_negative; }
            set { m_negative = value; }
        }

        public bool VModified
        {
            get { return m_modified; }
            set
            {
                m_modified = value;
                // Setting true recolours as OnLeave does: in free-text mode an empty box gets the
                // verify colour as background, a filled one gets the normal background and verify
                // fore colour, and numeric mode changes only the fore colour. Setting false
                // restores only the fore colour.
                if (this.m_displayChangedData)
                {
                    if (value)
                    {
                        if (this.m_text)
                        {

                            if (String.IsNullOrEmpty(this.Text))
                            {
                                if (this.BackColor != this.m_verifyColor)
                                {
                                    this.BackColor = this.m_verifyColor;
                                }
                            }
                            else
                            {
                                this.BackColor = this.m_normalBkColor;
                                if (this.ForeColor != this.m_verifyColor)
                                {
                                    this.ForeColor = this.m_verifyColor;
                                }
                            }                            
                        }
                        else
                        {
                            if (this.ForeColor != this.m_verifyColor)
                            {
                                this.ForeColor = this.m_verifyColor;
                            }
                        }
                    }
                    else if (this.ForeColor != this.m_normalColor)
                    {
                        this.ForeColor = this.m_normalColor;
                    }
                }
            }
        }

        public Color VerifyColor
        {
            get { return this.m_verifyColor; }
            set { this.m_verifyColor = value; }
        }

        #endregion

        /// <summary>
        /// Has no body; Dispose calls it before base disposal.
        /// </summary>
        private void ReleaseResources()
        {
        }

        #region TextBox Events

        protected override void OnEnter(EventArgs e)
        {
            // In checker mode no backup is taken, so bkupText keeps the text from an earlier
            // entry.
            if (this.m_checkerMode)
            {
                base.OnEnter(e);
                return;
            }
            this.bkupText = this.Text;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (this.m_checkerMode)
            {
                base.OnLeave(e);
                return;
            }
            // Unchanged text (case-sensitive compare) leaves with no parsing, no modified flag and
            // no recolouring.
            if (String.Compare(bkupText, this.Text, false) == 0)
            {
                base.OnLeave(e);
                return;
            }
            // An emptied numeric box becomes "0" with no range check, e.g. with range 5..10 it
            // still shows 0, and is then marked modified.
            if (String.IsNullOrEmpty(this.Text))
            {
                if (!this.m_text)
                {
                    this.Text = "0";
                }
            }
            else
            {
                if (!this.m_text)
                {
                    if (this.m_integer)
                    {
                        /// a value integer
                        if (this.m_negative)
                        {
                            /// can be negative
                            try
                            {
                                // Int32.Parse rejects decimals, so "12.5" here reverts; the parsed
                                // value is widened to float for the bound compare, e.g. min -10
                                // turns "-25" into "-10". Text already in range is left exactly as
                                // typed.
                                float value = Int32.Parse(this.Text);
                                float minVal = this.m_minVal;
                                if (value < minVal)
                                {
                                    this.Text = String.Format(this.formatter[0], minVal);
                                }
                                else
                                {
                                    float maxVal = this.m_maxVal;
                                    
                                    if (value > maxVal)
                                    {
                                        this.Text = String.Format(this.formatter[0], maxVal);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                this.Text = bkupText;
                                // Leave handlers still fire when the text reverts, without the
                                // modified flag or recolouring.
                                base.OnLeave(e);
                                return;
                            }
                        }
                        else
                        {
                            /// Could not be negative
                            try
                            {
                                // UInt32.Parse throws on a negative entry, so "-3" reverts to the
                                // text held on entry instead of being clamped.
                                float value = UInt32.Parse(this.Text);
                                float minVal = this.m_minVal;
                                if (value < minVal)
                                {
                                    this.Text = String.Format(this.formatter[0], minVal);
                                }
                                else
                                {
                                    float maxVal = this.m_maxVal;
                                    if (value > maxVal)
                                    {
                                        this.Text = String.Format(this.formatter[0], maxVal);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                this.Text = bkupText;
                                base.OnLeave(e);
                                return;
                            }
                        }
                    }
                    else
                    {
                        /// A float value
                        float x;
                        try
                        {
                            // Unlike the whole-number branches, the float is always rewritten,
                            // e.g. DecLen 2 and max 999.99 turn "1500" into "999.99" and "3.14159"
                            // into "3.14".
                            x = float.Parse(this.Text);
                            float m_minVal;
                            m_minVal = this.m_minVal;
                            if (x < m_minVal)
                            {
                                x = m_minVal;
                            }
                            else
                            {
                                float  m_maxVal;
                                m_maxVal = this.m_maxVal;
                                if (x > m_maxVal)
                                {
                                    x = m_maxVal;
                                }
                            }
                            this.Text = String.Format(this.formatter[this.m_decFmt], x);
                        }
                        catch (System.Exception)
                        {
                            this.Text = bkupText;
                            base.OnLeave(e);
                            return;
                        }
                    }
                }
            }
            // Reached by every accepted change, including free-text edits and the "0" fill; the
            // recolouring follows the same rules as the VModified setter.
            this.m_modified = true;
            if (this.m_displayChangedData)
            {
                if (this.m_text)
                {
                    if (String.IsNullOrEmpty(this.Text))
                    {
                        if(this.BackColor != this.m_verifyColor)
                        {
                            this.BackColor = this.m_verifyColor;
                        }
                    }
                    else
                    {
                        this.BackColor = this.m_normalBkColor;
                        if(this.ForeColor != this.m_verifyColor)
                        {
                            this.ForeColor = this.m_verifyColor;
                        }
                    }
                }
                else
                {
                    if(this.ForeColor != this.m_verifyColor)
                    {
                        this.ForeColor = this.m_verifyColor;
                    }
                }
            }
            // The flag brackets base.OnLeave so Leave event handlers see IsTextChanged return
            // true, and is cleared afterwards so later calls see false.
            this.m_editChange = true;
            base.OnLeave(e);
            this.m_editChange = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

        protected override bool ProcessKeyEventArgs(ref System.Windows.Forms.Message m)
        {
            // In checker mode these two message ids are reported as handled without reaching base,
            // so typed characters never reach the box; every other message passes through.
            if(m.Msg == 258 || m.Msg == 262)
            {
                if (this.m_checkerMode)
                {
                    return true;
                }
            }
            return base.ProcessKeyEventArgs(ref m);
        }

        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            // The base call comes first so KeyPress handlers run before the filter; the filter
            // only ever sets Handled to true, so a handler's rejection stands.
            base.OnKeyPress(e);

            if (this.m_text == false)
            {
                // Separators come from the current culture, matching the float.Parse calls in
                // OnLeave and ToSingle.
                NumberFormatInfo NFI = CultureInfo.CurrentCulture.NumberFormat;
                string aChar;
                string vldSep = NFI.NumberDecimalSeparator;
                string grpSep = NFI.NumberGroupSeparator;
                string vldNeg = NFI.NegativeSign;

                aChar = e.KeyChar.ToString();

                // Digits always pass; the decimal separator is dropped only in integer mode, the
                // negative sign only when negatives are disallowed, and any other character except
                // 0x08 is dropped. The check is per key, so a second separator or a mid-text sign
                // can still be typed and is caught by parsing on leave.
                if (!(Char.IsDigit(e.KeyChar)))
                {
                    if (aChar.Equals(vldSep))
                    {
                        if (this.m_integer)
                        {
                            e.Handled = true;
                        }
                    }
                    else if (aChar.Equals(vldNeg))
                    {
                        if (!(this.m_negative))
                        {
                            e.Handled = true;
                        }
                    }
                    else if (e.KeyChar != 0x08)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyUp(e);

        }

        #endregion

        ////////////////////////////////////////////////
        //Component Designer generated code
        ////////////////////////////////////////////////
        #region InitializeComponent



        private void InitializeComponent()
        {
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // On explicit disposal ReleaseResources runs first and base disposal follows even if
            // it throws; finalizer-driven disposal goes straight to base.
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion


    }
}
