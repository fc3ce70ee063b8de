using System.Windows.Media;

namespace ZalbeTec
{
    /// <summary>
    /// Read-only text box whose text is a tag template resolved on each update and coloured by
    /// alarm state.
    /// </summary>
    public class TextBox : System.Windows.Controls.TextBox, LordelinRtControlInterface
    {
        protected LordelinRtCallbackInterface callBack;
        protected bool haveUpdated;

        public TextBox()
        {
            this.IsReadOnly = true;
            this.OnlyUpdateOnce = false;
            // Captured in the constructor, so only a default foreground is kept, not one set later
            // in XAML.
            this.OriginalForeground = this.Foreground;
        }

        public string FormatText       { get; set; }    // #if null, use whatever the Control.Text field has
        public bool   OnlyUpdateOnce   { get; set; }    // true means format text is tags with constants and static values, false means any tag change will trigger a change
        public string FormatSubstitutions { get; set; }
        // this is the 'native' way to support alarm-driven coloring of tag-driven text of a textbox control.
        public Brush  OriginalForeground { get; set; }

        /// <summary>
        /// Text typed in XAML becomes the template and the box is cleared; substitutions then apply
        /// once and are cleared.
        /// </summary>
        protected virtual void CheckFormatText()
        {
            if (this.FormatText == null && this.Text != null)
            {
                this.FormatText = this.Text;
                this.Text = string.Empty;
            }
            this.FormatText = ControlUtils.ApplyFormatSubstitutions(callBack, FormatText, FormatSubstitutions);
            FormatSubstitutions = null;
        }

        public void SetCallback(LordelinRtCallbackInterface cb)
        {
            callBack = cb;
            haveUpdated = false;

            CheckFormatText();
        }

        public virtual void SignalUpdate()
        {
            if (!(haveUpdated && OnlyUpdateOnce))
            {
                if (callBack != null)
                {
                    this.Text = callBack.ResolveTags(FormatText);
                    haveUpdated = true;

                    // or we show the color derived from alarm value or,
                    // or we show the static foreground color from the host (from ETAP UI)
                    SolidColorBrush brush;
                    // Black from the alarm lookup is taken to mean no alarm colour, so the saved
                    // foreground is restored.
                    if ((brush = callBack.GetColorBasedOnAlarm(FormatText)).Color != Colors.Black)
                    {
                        this.Foreground = brush;
                    }
                    else
                    {
                        this.Foreground = this.OriginalForeground;
                    }
                }
                else
                {
                    this.Text = string.Empty;
                }
            }
        }
    }
}
