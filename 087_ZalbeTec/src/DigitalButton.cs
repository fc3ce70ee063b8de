using System;
using System.Windows;

namespace ZalbeTec
{
    /// <summary>
    /// Button that sends a confirmed digital write to one component variable. It is enabled only
    /// while EnableTag resolves to an integer equal to EnableTagValue.
    /// </summary>
    public class DigitalButton : System.Windows.Controls.Button, LordelinRtControlInterface
    {
        /// <summary>
        /// Marks "not set". As SendValue it means toggle the state read from EnableTag; as
        /// EnableTagValue it can never match a parsed tag by accident unless the tag really holds
        /// -12345.
        /// </summary>
        protected const int MAGIC_VALUE = -12345;

        public DigitalButton()
        {
            this.IsEnabled               = false;  // will be overwriten by EnableTag
            this.FormatText              = null;   // null means use whatever was already entered for Content
            this.OnlyUpdateOnce          = false;  // false means keep up with tag changes
            this.EnableTag               = string.Empty;
            this.EnableTagValue          = MAGIC_VALUE;
            this.SendComponent           = string.Empty;
            this.SendVar                 = string.Empty;
            this.SendValue               = MAGIC_VALUE;
            this.IsControlTag            = true;
        }

        private LordelinRtCallbackInterface callBack;

        /// <summary>
        /// An empty SendComponent is bound to the host's own component here, so writes go to that
        /// component by default.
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

        public string FormatText       { get; set; }    // #if null, use whatever the Control.Content field has
        public bool   OnlyUpdateOnce   { get; set; }    // true means format text is tags with only values of interest, false means any tag change will trigger a change

        public string EnableTag        { get; set; }    // the value of this tag controls whether the button is enabled
        public int    EnableTagValue   { get; set; }

        public string SendComponent    { get; set; }    // the value of this tag, in combination with SendVar, will be written by LORDELIN-RT
        public string SendVar          { get; set; }    // after a user clicks the button onto an equipment device
        public int    SendValue        { get; set; }

        public bool   IsControlTag     { get; set; }    // whether the tag to write to is a normal control tag, or a report tag (read only)
        public string TextValue        { get; set; }    // if set, shown in the confirmation instead of the default state text

        private bool haveUpdated;

        /// <summary>
        /// Called on every tag change. The button is disabled whenever there is no callback, no
        /// EnableTag, or the tag does not parse or match.
        /// </summary>
        public void SignalUpdate()
        {
            Boolean susEnable = false;

            if (callBack != null)
            {
                // With OnlyUpdateOnce the content is resolved on the first update only; otherwise
                // it tracks every change.
                if (!haveUpdated || !OnlyUpdateOnce)
                {
                    if (!String.IsNullOrEmpty(FormatText))
                    {
                        this.Content = callBack.ResolveTags(FormatText);
                        haveUpdated = true;
                    }
                }

                if (!string.IsNullOrEmpty(EnableTag))
                {
                    string str = callBack.ResolveTags(EnableTag);
                    int val = MAGIC_VALUE;
                    susEnable = !string.IsNullOrEmpty(str) && Int32.TryParse(str, out val) && (val == EnableTagValue);
                }
            }

            this.IsEnabled = susEnable;
        }

        protected override void  OnClick()
        {
            int susVal = SendValue;
            bool good = (callBack != null);

            // Toggle mode: the value to send is the inverse of the current EnableTag value, so 0
            // sends 1 and any non-zero value sends 0. An unparseable tag cancels the click.
            if (good && (susVal == MAGIC_VALUE))
            {
                string str = callBack.ResolveTags(EnableTag);
                int val = MAGIC_VALUE;
                if (!string.IsNullOrEmpty(str) && Int32.TryParse(str, out val))
                {
                    susVal = (val == 0) ? 1 : 0;
                }
                else
                {
                    good = false;
                }
            }

            if (good)
            {
                // 1 is shown as "Closed", anything else as "Opened", unless TextValue overrides
                // the text.
                string content = (susVal == 1) ? "Closed" : "Opened";
                if (!string.IsNullOrEmpty(TextValue))
                {
                    content = TextValue;
                }

                string componentName = (SendComponent==string.Empty) ? callBack.GetCompName() : SendComponent;
                string question = String.Format("Please confirm that device {0} is to be set to '{1}'.\nThis action will affect online equipment status!", componentName, content);
                // Nothing is written unless the operator presses OK.
                MessageBoxResult result = MessageBox.Show(question, "ETAP - Confirm Control Action", MessageBoxButton.OKCancel);
                if (result == MessageBoxResult.OK)
                {
                    if (IsControlTag)
                    {
                        callBack.SetControlTagDigital(SendComponent, SendVar, susVal);
                    }
                    else
                    {
                        callBack.SetReportTagDigital(SendComponent, SendVar, susVal);
                    }
                }
            }

            base.OnClick();
        }
    }
}
