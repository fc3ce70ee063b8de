/*
 * Toggle button that pins or unpins an analog tag, named by SendComponent and SendVar, to a number
 * typed into a companion WPF TextBox found by name. SetCallback stores the host callback and
 * clears the first-pass flag. On its first pass, SignalUpdate applies format substitutions, builds
 * the formatted tag query and looks up the textbox; on later passes it refreshes content, the
 * enable state and the checked state read from tag quality. OnClick reads the textbox, parses a
 * double and asks the callback to flip the pin. All textbox access goes through TextBoxCallback so
 * that it runs on the UI thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ZalbeTec
{
    public class AnalogPinningButton : LordelinRTToggleButton, LordelinRtControlInterface
    {
        /// <summary>
        /// Default for EnableTagValue, and the starting value of parse targets before TryParse
        /// overwrites them.
        /// </summary>
        protected const int MAGIC_VALUE = -12345;
        /// <summary>
        /// Bounds for TextBoxDecimalPlaces, applied as a clamp on the first SignalUpdate pass.
        /// </summary>
        protected const int MinDecimalPlaces = 0;
        protected const int MaxDecimalPlaces = 6;

        public AnalogPinningButton()
        {
            this.IsEnabled               = false;  // will be overwriten by EnableTag
            this.OnlyUpdateOnce          = true;
            this.EnableTag               = string.Empty;
            this.EnableTagValue          = MAGIC_VALUE;
            this.SendComponent           = string.Empty;
            this.SendVar                 = string.Empty;
            this.TextBoxName             = string.Empty;
            this.TextBoxDecimalPlaces    = 3;
        }

        private LordelinRtCallbackInterface callBack;

        /// <summary>
        /// Must be called before SignalUpdate can do anything; without a callback the button stays
        /// disabled. Clearing haveUpdated makes the next SignalUpdate redo the first-pass setup,
        /// and an empty SendComponent falls back to the host's component name.
        /// </summary>
        public void SetCallback(LordelinRtCallbackInterface cb)
        {
            callBack = cb;
            haveUpdated = false;
            if (String.IsNullOrEmpty(SendComponent))
            {
                SendComponent = callBack.GetCompName();
            }
        }

        public string FormatSubstitutions { get; set; }
        public object ContentWhenChecked  { get; set; }
        public object ContentWhenUnchecked{ get; set; }

        // true means button content fields are fixed, false means any tag change will trigger a change
        public bool OnlyUpdateOnce   { get; set; }

        // the value of this tag controls whether the button is enabled
        public string EnableTag        { get; set; }
        public int    EnableTagValue   { get; set; }

        // the component and var to be pinned
        public string SendComponent    { get; set; }
        public string SendVar          { get; set; }

        // the name of the associated textbox
        public string TextBoxName      { get; set; }

        // the number of decimal places that the attached textbox will display
        public int TextBoxDecimalPlaces{ get; set; }

        /// <summary>
        /// Built once on the first SignalUpdate pass and resolved again on each pass while the
        /// button is checked.
        /// </summary>
        private string        tagValueQuery = string.Empty;
        /// <summary>
        /// Shared by SignalUpdate, OnClick and TextBoxCallback: it holds the text last written to
        /// the textbox or last read from it.
        /// </summary>
        private string        tagValueLastSet = string.Empty;
        private System.Windows.Controls.TextBox associatedTextbox = null;
        private enum          TextBoxCommands { FindTextBox, SetTextBoxText, GetTextBoxText }
        /// <summary>
        /// Runs a textbox command on the control's UI thread. Called from another thread, it
        /// re-enters itself through Dispatcher.Invoke, which waits for completion, so once
        /// GetTextBoxText returns, tagValueLastSet already holds the text.
        /// </summary>
        void TextBoxCallback(TextBoxCommands command)
        {
            if (!this.Dispatcher.CheckAccess())
            {
                textboxCallback cb = new textboxCallback(TextBoxCallback);
                this.Dispatcher.Invoke(cb, command);
            }
            else if (TextBoxCommands.FindTextBox == command)
            {
                // The textbox is looked up by name in the parent element's name scope. With no
                // name or no parent, associatedTextbox stays null and SignalUpdate keeps the
                // button disabled.
                if (!string.IsNullOrEmpty(TextBoxName))
                {
                    FrameworkElement control = (FrameworkElement)this.Parent;
                    if (control != null)
                    {
                        associatedTextbox = (System.Windows.Controls.TextBox)control.FindName(TextBoxName);
                    }
                }
            }
            else if (command == TextBoxCommands.SetTextBoxText)
            {
                associatedTextbox.Text = tagValueLastSet;
            }
            else if (command == TextBoxCommands.GetTextBoxText)
            {
                tagValueLastSet = associatedTextbox.Text;
            }
        }
        private delegate void textboxCallback(TextBoxCommands command);

        private bool haveUpdated;
        private object checkedTemplate;
        private object uncheckedTemplate;

        public void SignalUpdate()
        {
            Boolean susEnable = false;

            if (callBack != null)
            {
                if (!haveUpdated || !OnlyUpdateOnce)
                {
                    if (!haveUpdated)
                    {
                        // Substitutions are applied once, to string content and to the target
                        // names; non-string content is left as it is.
                        if (ContentWhenChecked is String)
                        {
                            ContentWhenChecked = ControlUtils.ApplyFormatSubstitutions(callBack, (String)ContentWhenChecked, FormatSubstitutions);
                        }
                        if (ContentWhenUnchecked is String)
                        {
                            ContentWhenUnchecked = ControlUtils.ApplyFormatSubstitutions(callBack, (String)ContentWhenUnchecked, FormatSubstitutions);
                        }
                        SendComponent = ControlUtils.ApplyFormatSubstitutions(callBack, SendComponent, FormatSubstitutions);
                        EnableTag = ControlUtils.ApplyFormatSubstitutions(callBack, EnableTag, FormatSubstitutions);

                        // Clamps the places to 0..6 and builds a fixed-point format: 9 becomes 6
                        // and gives "{0:F6}", and the default 3 gives "{0:F3}".
                        TextBoxDecimalPlaces = Math.Max(MinDecimalPlaces, Math.Min(MaxDecimalPlaces, TextBoxDecimalPlaces));
                        string format = "{0:F" + TextBoxDecimalPlaces.ToString() + "}";

                        // With SendComponent "C1", SendVar "V" and 3 places this yields
                        // "[[t:C1|V|{0:F3}]]", which ResolveTags later turns into the formatted
                        // tag value.
                        tagValueQuery = string.Format("[[t:{0}|{1}|{2}]]", SendComponent, SendVar, format);

                        TextBoxCallback(TextBoxCommands.FindTextBox);
                        // Keeps the substituted but unresolved content, so later passes resolve
                        // the original tags rather than an earlier result.
                        checkedTemplate = ContentWhenChecked;
                        uncheckedTemplate = ContentWhenUnchecked;
                    }
                    if (checkedTemplate is String)
                    {
                        ContentWhenChecked = callBack.ResolveTags((String)checkedTemplate);
                    }
                    if (uncheckedTemplate is String)
                    {
                        ContentWhenUnchecked = callBack.ResolveTags((String)uncheckedTemplate);
                    }
                    haveUpdated = true;
                }

                if (null == associatedTextbox)
                {
                    susEnable = false; // no point if we don't have a destination textbox
                }
                else if (string.IsNullOrEmpty(EnableTag))
                {
                    susEnable = true; // enabled by default
                }
                else
                {
                    // Enabled only when the tag resolves to an integer equal to EnableTagValue; an
                    // empty or non-integer result disables the button.
                    string str = callBack.ResolveTags(EnableTag);
                    int val = MAGIC_VALUE;
                    susEnable = !string.IsNullOrEmpty(str) && Int32.TryParse(str, out val) && (val == EnableTagValue);
                }

                // The pinned state comes from bit 0x0800 of the tag's quality, and IsChecked is
                // written only when it differs.
                UInt16 quality = callBack.GetTagClassicOpcQuality(SendComponent, SendVar);
                bool pinned = (quality & 0x0800) != 0;

                if (this.IsChecked != pinned)
                {
                    this.IsChecked = pinned;
                }

                // if we are pinned, update the textbox contents with the current tag value, formatted per TextBoxDecimalPlaces
                if (this.IsChecked && null != associatedTextbox)
                {
                    string newTagValue = callBack.ResolveTags(tagValueQuery);
                    // Writes only when the resolved value has changed, so text typed between
                    // updates stays until the tag value moves.
                    if (newTagValue != tagValueLastSet)
                    {
                        tagValueLastSet = newTagValue;
                        TextBoxCallback(TextBoxCommands.SetTextBoxText);
                    }
                }
            }

            // Also runs without a callback, so the button ends up disabled until SetCallback is
            // called.
            this.IsEnabled = susEnable;
            this.IsButtonEnabled = susEnable;
        }

        protected override void OnClick()
        {
            if (null != associatedTextbox)
            {
                double tagValue = MAGIC_VALUE;
                // Pulls the typed text into tagValueLastSet; if that text does not parse as a
                // double, nothing is sent.
                TextBoxCallback(TextBoxCommands.GetTextBoxText);
                if (double.TryParse(tagValueLastSet, out tagValue))
                {
                    if (callBack != null)
                    {
                        // Read before base.OnClick runs, so the request is the inverse of the
                        // checked state at the click: an unchecked button asks to pin at the typed
                        // value.
                        bool setPinned = !this.IsChecked;
                        callBack.SetPinnedTagValueFloat(SendComponent, SendVar, setPinned, tagValue);
                    }
                }
            }
            base.OnClick();
        }
    }
}
