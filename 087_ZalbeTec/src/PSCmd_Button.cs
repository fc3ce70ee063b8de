/*
 * Button that runs an external tool command through the host callback. SignalUpdate applies format
 * substitutions once, optionally resolves FormatText into the button content, and sets the enable
 * state from EnableTag. OnClick passes CommandText and FormatText, resolved at click time by
 * default, to InvokeExternalToolProgram.
 */
using System;

namespace ZalbeTec
{
    public class PSCmd_Button : System.Windows.Controls.Button, LordelinRtControlInterface
    {
        protected const int MAGIC_VALUE = -12345;

        public PSCmd_Button()
        {
            this.IsEnabled               = false;  // will be overwriten by EnableTag
            this.FormatText              = null;   // null means use whatever was already entered for Content
            this.OnlyUpdateOnce          = false;  // false means keep up with tag changes
            this.UpdateButtonContent     = true;
            // EnableTag starts as the text of MAGIC_VALUE and EnableTagValue as the same number.
            // By default, then, the button is enabled only if ResolveTags turns that text into a
            // string that parses to this number.
            this.EnableTag               = MAGIC_VALUE.ToString();
            this.EnableTagValue          = MAGIC_VALUE;
            this.ResolveTagsOnClick      = true;
        }

        private LordelinRtCallbackInterface callBack;

        public void SetCallback(LordelinRtCallbackInterface cb)
        {
            // Clearing haveUpdated lets the content be resolved again on the next pass.
            callBack = cb;
            haveUpdated = false;
        }

        public string FormatText         { get; set; }   // #if null, use whatever the Control.Content field has
        public bool   OnlyUpdateOnce     { get; set; }   // true means format text is tags with only values of interest, false means any tag change will trigger a change
        public bool   UpdateButtonContent{ get; set; }
        public string FormatSubstitutions{ get; set; }

        public string EnableTag          { get; set; }   // the value of this tag controls whether the button is enabled
        public int    EnableTagValue     { get; set; }
        public string CommandText        { get; set; }
        public bool   ResolveTagsOnClick { get; set; }

        private bool haveUpdated;

        public void SignalUpdate()
        {
            Boolean susEnable = false;

            if (callBack != null)
            {
                // Setting FormatSubstitutions to null afterwards makes this run at most once, even
                // after SetCallback clears haveUpdated.
                if (FormatSubstitutions != null && !haveUpdated)
                {
                    FormatText = ControlUtils.ApplyFormatSubstitutions(callBack, FormatText, FormatSubstitutions);
                    CommandText = ControlUtils.ApplyFormatSubstitutions(callBack, CommandText, FormatSubstitutions);
                    FormatSubstitutions = null;
                }

                // haveUpdated is set in both branches, so with OnlyUpdateOnce the content is
                // resolved at most once, and never when UpdateButtonContent is off.
                if (!haveUpdated || !OnlyUpdateOnce)
                {
                    if (UpdateButtonContent && !String.IsNullOrEmpty(FormatText))
                    {
                        this.Content = callBack.ResolveTags(FormatText);
                        haveUpdated = true;
                    }
                    else
                    {
                        haveUpdated = true;
                    }
                }

                // An empty EnableTag leaves the button disabled, unlike the pinning buttons.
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
            if (callBack != null)
            {
                string cmd = CommandText;
                string freeText = FormatText;

                // When this is off, CommandText and FormatText are passed as they stand after
                // substitution, without resolving tags.
                if (ResolveTagsOnClick)
                {
                    cmd = callBack.ResolveTags(cmd);
                    freeText = callBack.ResolveTags(freeText);
                }

                callBack.InvokeExternalToolProgram(cmd, freeText);
            }
            base.OnClick();
        }
    }
}
