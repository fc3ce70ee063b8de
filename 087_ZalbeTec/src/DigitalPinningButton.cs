/*
 * Toggle button that pins or unpins a digital tag, named by SendComponent and SendVar, at the
 * fixed SendValue. The first SignalUpdate after SetCallback applies format substitutions and
 * stores the content templates. Each pass then resolves those templates, sets the enable state
 * from EnableTag, and checks the button when the tag is pinned at this button's value. OnClick
 * asks the callback to flip that pin.
 */
using System;

namespace ZalbeTec
{
    public class DigitalPinningButton : LordelinRTToggleButton, LordelinRtControlInterface
    {
        /// <summary>
        /// Default for SendValue and EnableTagValue, and the starting value of the parse target.
        /// </summary>
        protected const int MAGIC_VALUE = -12345;

        public DigitalPinningButton()
        {
            this.IsEnabled               = false;  // will be overwriten by EnableTag
            this.OnlyUpdateOnce          = true;
            this.EnableTag               = string.Empty;
            this.EnableTagValue          = MAGIC_VALUE;
            this.SendComponent           = string.Empty;
            this.SendVar                 = string.Empty;
            this.SendValue               = MAGIC_VALUE;
        }

        private LordelinRtCallbackInterface callBack;

        /// <summary>
        /// Clearing haveUpdated makes the next SignalUpdate redo substitution. An empty
        /// SendComponent falls back to the host component name, and substitution then runs on that
        /// name.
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

        public bool   OnlyUpdateOnce   { get; set; }    // true means content fields are fixed, false means any tag change will trigger a change

        public string EnableTag        { get; set; }    // the value of this tag controls whether the button is enabled
        public int    EnableTagValue   { get; set; }

        public string SendComponent    { get; set; }    // the value of this tag, in combination with SendVar, will be written by LORDELIN-RT
        public string SendVar          { get; set; }    // after a user clicks the button onto an equipment device
        public int    SendValue        { get; set; }

        private bool haveUpdated;
        private object checkedTemplate;
        private object uncheckedTemplate;

        public void SignalUpdate()
        {
            Boolean susEnable = false;

            if (callBack != null)
            {
                // With OnlyUpdateOnce set, content is resolved on the first pass only; otherwise
                // it is refreshed on every pass.
                if (!haveUpdated || !OnlyUpdateOnce)
                {
                    if (!haveUpdated)
                    {
                        if (ContentWhenChecked is String)
                        {
                            ContentWhenChecked = ControlUtils.ApplyFormatSubstitutions(callBack, (String)ContentWhenChecked, FormatSubstitutions);
                        }
                        if (ContentWhenUnchecked is String)
                        {
                            ContentWhenUnchecked = ControlUtils.ApplyFormatSubstitutions(callBack, (String)ContentWhenUnchecked, FormatSubstitutions);
                        }
                        // SendComponent and EnableTag are rewritten in place, so from here on they
                        // carry the substituted names.
                        SendComponent = ControlUtils.ApplyFormatSubstitutions(callBack, SendComponent, FormatSubstitutions);
                        EnableTag = ControlUtils.ApplyFormatSubstitutions(callBack, EnableTag, FormatSubstitutions);
                        checkedTemplate = ContentWhenChecked;
                        uncheckedTemplate = ContentWhenUnchecked;
                    }
                    // The templates are kept, so every pass resolves the original tags.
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

                if (string.IsNullOrEmpty(EnableTag))
                {
                    susEnable = true; // enabled by default
                }
                else
                {
                    // Enabled only when the tag resolves to an integer equal to EnableTagValue.
                    string str = callBack.ResolveTags(EnableTag);
                    int val = MAGIC_VALUE;
                    susEnable = !string.IsNullOrEmpty(str) && Int32.TryParse(str, out val) && (val == EnableTagValue);
                }

                UInt16 quality = callBack.GetTagClassicOpcQuality(SendComponent, SendVar);
                int tagValue = callBack.GetTagInt(SendComponent, SendVar);
                // Checked only when quality bit 0x0800 is set and the current value equals
                // SendValue. For example, with the tag pinned at 1, a button with SendValue 0
                // shows unchecked, so several buttons on one tag each reflect their own value.
                bool pinned = ((quality & 0x0800) != 0) && (tagValue == SendValue);

                if (this.IsChecked != pinned)
                {
                    this.IsChecked = pinned;
                }
            }

            // Without a callback the button ends up disabled.
            this.IsEnabled = susEnable;
            this.IsButtonEnabled = susEnable;
        }

        protected override void OnClick()
        {
            if (callBack != null)
            {
                // Taken before base.OnClick runs: an unchecked button requests a pin at SendValue,
                // and a checked one requests a release.
                bool setPinned = !this.IsChecked;
                callBack.SetPinnedTagValueDigital(SendComponent, SendVar, setPinned, SendValue);
            }
            base.OnClick();
        }
    }
}
