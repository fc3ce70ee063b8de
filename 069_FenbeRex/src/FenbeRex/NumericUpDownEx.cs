/*
 * Implements a Windows Forms up-down box that holds a float value. SupportInitUpDown adds the
 * ISupportInitialize begin/end flag and gives the abstract UpDownBase members bodies that do
 * nothing. FloatUpDown keeps Value inside Minimum and Maximum and uses EmptyValue to mean "no
 * value", which it shows as blank text. Every path that changes the value goes through SetValue,
 * which raises ValueChanged and then rewrites the text. Text the user types is parsed back only
 * when UserEdit is set, either during validation or when GetValue is called.
 */
namespace FenbeRex
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// BeginInit sets IsInitializing and EndInit clears it; the button and text overrides here do
    /// nothing.
    /// </summary>
    public class  SupportInitUpDown : UpDownBase, ISupportInitialize
    {
        // Fields
        protected bool IsInitializing;

        // Methods
        public SupportInitUpDown()
        {
        }

        public void BeginInit()
        {
            this.IsInitializing = true;
        }

        public override void DownButton()
        {
        }

        public virtual void EndInit()
        {
            this.IsInitializing = false;
        }

        public override void UpButton()
        {
        }

        protected override void UpdateEditText()
        {
        }
    }

    public class  FloatUpDown : SupportInitUpDown
    {
        // Fields
        protected float Increment = DefaultIncrement;
        protected float Maximum = DefaultMaximum;
        protected float Minimum = DefaultMinimum;
        protected float Value = DefaultValue;
        /// <summary>
        /// This is the value the buttons jump to when the box is empty; it starts at DefaultValue,
        /// which is 1.
        /// </summary>
        protected float ResetValue = DefaultValue;
        private EventHandler valueChanged;
        protected static readonly float DefaultIncrement = 0.1f;
        protected static readonly float DefaultMaximum = 999999f;
        protected static readonly float DefaultMinimum = 0f;
        protected static readonly float DefaultValue = 1f;
        /// <summary>
        /// ApplyEditText stores this sentinel for blank text without clamping it, so it can sit
        /// below Minimum.
        /// </summary>
        protected static readonly float EmptyValue = -1f;

        // Events
        public event EventHandler ValueChanged
        {
            add
            {
                this.AddValueChanged(value);
            }
            remove
            {
                this.RemoveValueChanged(value);
            }
        }

        // Methods
        public FloatUpDown()
        {
        }

        /// <summary>
        /// Adds the handler without a lock: it builds the combined delegate and installs it only if
        /// the field still holds the delegate it read. If another thread changed the field in
        /// between, it retries with the newer value.
        /// </summary>
        public void AddValueChanged(EventHandler handler)
        {
            EventHandler current = this.valueChanged;
            EventHandler previous;
            do
            {
                previous = current;
                EventHandler combined = (EventHandler)Delegate.Combine(previous, handler);
                current = Interlocked.CompareExchange<EventHandler>(ref this.valueChanged, combined, previous);
            }
            while (current != previous);
        }

        /// <summary>
        /// Uses the same retry loop as AddValueChanged; removing the last handler leaves the field
        /// null.
        /// </summary>
        public void RemoveValueChanged(EventHandler handler)
        {
            EventHandler current = this.valueChanged;
            EventHandler previous;
            do
            {
                previous = current;
                EventHandler remaining = (EventHandler)Delegate.Remove(previous, handler);
                current = Interlocked.CompareExchange<EventHandler>(ref this.valueChanged, remaining, previous);
            }
            while (current != previous);
        }

        /// <summary>
        /// With Minimum 0 and Maximum 10, -0.5 becomes 0, 12 becomes 10 and 5 stays 5. NaN fails
        /// both comparisons and is returned unchanged.
        /// </summary>
        protected float Clamp(float value)
        {
            if (value < this.Minimum)
            {
                value = this.Minimum;
            }
            else if (value > Maximum)
            {
                value = Maximum;
            }
            return value;
        }

        /// <summary>
        /// From the empty state this sets ResetValue instead of stepping. Otherwise, with Value
        /// 0.05, Increment 0.1 and Minimum 0, the result -0.05 is clamped to 0.
        /// </summary>
        public override void DownButton()
        {
            if (EmptyValue == this.Value)
            {
                this.SetValue(this.ResetValue);
            }
            else
            {
                this.SetValue(this.Clamp(this.Value - Increment));
            }
        }

        public override void EndInit()
        {
            this.IsInitializing = false;
        }

        public float GetIncrement()
        {
            return this.Increment;
        }

        public void SetIncrement(float value)
        {
            // A zero or negative step is ignored and the previous increment is kept.
            if (0f < value)
            {
                this.Increment = value;
            }
        }

        public static float GetEmptyValue()
        {
            return EmptyValue;
        }

        public float GetResetValue()
        {
            return this.ResetValue;
        }

        public void SetResetValue(float value)
        {
            // Clamped against the limits at the time of this call; later limit changes do not
            // clamp it again.
            this.ResetValue = this.Clamp(value);
        }

        public float GetMaximum()
        {
            return Maximum;
        }

        public void SetMaximum(float value)
        {
            Maximum = value;
            // If Minimum is 5 and SetMaximum(3) is called, Minimum also becomes 3, and a Value of
            // 4 is then clamped to 3, raising ValueChanged.
            if (this.Minimum > Maximum)
            {
                this.Minimum = value;
            }
            // With Minimum 0, an empty value of -1 is clamped to 0 here, so the box stops being
            // empty.
            this.SetValue(this.Clamp(this.Value));
        }

        public float GetMinimum()
        {
            return this.Minimum;
        }

        public void SetMinimum(float value)
        {
            this.Minimum = value;
            if (this.Minimum > Maximum)
            {
                Maximum = value;
            }
            this.SetValue(this.Clamp(this.Value));
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (this.valueChanged != null)
            {
                this.valueChanged(this, e);
            }
        }

        protected void ApplyEditText()
        {
            try
            {
                // float.Parse reads the text using the current culture; blank text sets the value
                // to empty.
                if (0 < this.Text.Length)
                {
                    this.SetValue(this.Clamp(float.Parse(this.Text)));
                }
                else
                {
                    this.SetValue(EmptyValue);
                }
            }
            catch (Exception)
            {
                // When parsing fails, Value is left unchanged.
                return;
            }
            finally
            {
                // Runs on every path, so the same text is not parsed again until the next edit.
                this.UserEdit = false;
            }
            return;
        }

        public float GetValue()
        {
            // Parses any pending typed text first, so the caller gets what is on screen.
            if (this.UserEdit)
            {
                this.ValidateEditText();
            }
            return this.Value;
        }

        public void SetValue(float value)
        {
            // An unchanged value raises no event and does not rewrite the text.
            if ((value != this.Value))
            {
                this.Value = value;
                this.OnValueChanged(EventArgs.Empty);
                // The text is rewritten after the handlers have run.
                this.UpdateEditText();
            }
        }

        public override void UpButton()
        {
            if (EmptyValue == this.Value)
            {
                this.SetValue(this.ResetValue);
            }
            else
            {
                this.SetValue(this.Clamp(this.Value + Increment));
            }
        }

        protected override void UpdateEditText()
        {
            // The empty sentinel is shown as blank; any other value uses the default float
            // formatting.
            if (EmptyValue == this.Value)
            {
                this.Text = "";
            }
            else
            {
                this.Text = this.Value.ToString();
            }
        }

        protected override void ValidateEditText()
        {
            // The typed text is applied before the base validation runs.
            this.ApplyEditText();
            base.ValidateEditText();
        }
    }
}
