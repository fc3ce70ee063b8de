using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TELTERIX
{
    /// <summary>
    /// User-defined Progress Bar control
    /// </summary>
    public class LordelinProgressBar : ProgressBar
    {
        //used if you want to select a specific subrange within the max/min range of
        // the control to map to
        protected int m_Delta = 1;
        /// <summary>
        /// Raw progress in caller units; the control itself shows a percentage.
        /// </summary>
        protected int m_Value;
        /// <summary>
        /// Divisor that turns m_Value into a percentage.
        /// </summary>
        protected int m_Maximum = 100;
        protected int m_RangeMaximum = 100;
        /// <summary>
        /// Percentage at which Increment next redraws the control.
        /// </summary>
        protected int m_NextUpdate;
        protected bool m_AllowProgress = true;
        protected LordelinSingleIntMethod m_SetValue;

        /// <summary>
        /// Custom delgate 
        /// </summary>
        public LordelinProgressComplete ProgressCompleteDelegate;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public LordelinProgressBar()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Created once and reused by every SetValue call through Invoke.
            m_SetValue = new LordelinSingleIntMethod(SetValueInternal);
        }

        /// <summary>
        /// Sets the progress bar's range and starting value
        /// </summary>
        /// <param name="minimum">Minumum value of range.</param>
        /// <param name="maximum">Maxumum value of range.</param>
        public void Begin(int minimum, int maximum)
        {
            Minimum = minimum;
            m_Maximum = m_RangeMaximum = maximum;
            Maximum = 100;
            Value = m_Value = minimum;
        }

        /// <summary>
        /// Set the progress bar's starting value
        /// </summary>
        public void Begin()
        {
            Value = m_Value = Minimum;
            m_Maximum = m_RangeMaximum = Maximum;
        }

        /// <summary>
        /// sets the range of the progress bar
        /// </summary>
        /// <param name="minimum">The new minimum value of the progress bar.</param>
        /// <param name="maximum">The new maximum value of the progress bar.</param>
        public void SetRange(int minimum, int maximum)
        {
            Minimum = minimum;
            m_Maximum = m_RangeMaximum = maximum;
            Maximum = 100;
        }

        /// <summary>
        /// Sets the text associated with the progress bar
        /// </summary>
        /// <param name="text">The new title of the progress bar.</param>
        public void SetTitle(string text)
        {
            Text = text;
        }

        /// <summary>
        /// sets the current value of the progress bar
        /// </summary>
        /// <param name="val">Value to set the progress bar's value to.</param>
        protected void SetValueInternal(int val)
        {
            Value = val;
        }

        /// <summary>
        /// Sets the value of the progress bar
        /// </summary>
        /// <param name="val">The new value of the progress bar.</param>
        public void SetValue(int val)
        {
            // Scales to a percentage: m_Maximum 25 makes 10 show as 40. m_Maximum must not be
            // 0.
            m_Value = val;
            if (100 != m_Maximum)
                val = (int)((long)val * 100 / m_Maximum);

            // Control.Invoke runs the setter on the control's own thread and waits, so the handle
            // must already exist.
            this.Invoke(m_SetValue, new object[] { val });
        }

        /// <summary>
        /// Increments the current value of the progress bar
        /// </summary>
        public void Increment()
        {
            Increment(1);
        }

        /// <summary>
        /// Increments the current value by a specified amount of the progress bar
        /// </summary>
        /// <param name="val">value to increment the progress bar's value by</param>
        public void Increment(int val)
        {
            // Unlike SetValue this sets Value directly, so it must run on the control's own
            // thread.
            if (m_AllowProgress)
            {
                m_Value += val;

                // if we started out with a range that did not start at ZERO,
                // we have to adjust the value
                if (m_Maximum < m_Value)
                    m_Value = m_Maximum;

                // update only after m_Delta steps
                //look at comment for UpdateStepsize, this is just for performance purposes
                // so LordelinProgress isn't updating the control every percent when the user
                // doesn't want it updated that often
                int newVal = (int)((m_Value * 100.0F / m_Maximum) + 0.5F);
                // Redraws only after m_Delta more percent or on reaching 100. The control range
                // must cover 0 to 100 or the Value setter throws.
                if ((newVal >= 100) || (m_NextUpdate <= newVal))
                {
                    Value = newVal;
                    m_NextUpdate = newVal + m_Delta;
                }
            }
        }

        /// <summary>
        /// Updates the stepsize for the Increment function. For instance, if you increment
        /// by 1 every time, the progress bar will update every 5% of it's progress. Thus if you 
        /// want to have it update even less frequently you could call UpdateStepsize(10) 
        /// and it should update every 10%.
        /// </summary>
        public void UpdateStepsize()
        {
            UpdateStepsize(5);
        }

        /// <summary>
        /// Updates the stepsize for the Increment function. For instance, if you increment
        /// by 1 every time, the progress bar will update every 5% of it's progress. Thus if you 
        /// want to have it update even less frequently you could call UpdateStepsize(10) 
        /// and it should update every 10%.
        /// </summary>
        public void UpdateStepsize(int updateDeltaMinimum)
        {
            m_Delta = updateDeltaMinimum;
            // The next-update point is reset only if no progress has been made yet.
            if (m_Value == 0)
                m_NextUpdate = m_Delta;
        }

        /// <summary>
        /// Sets the outer lane of the progress bar, useful when you're doing a series of pieces.
        /// </summary>
        /// <param name="rangeStart">beginning of the subrange</param>
        /// <param name="rangeStop">end of the subrange</param>
        /// <param name="rangeCount">total numbers of sub components (i.e. if you were itterating 
        /// thru a list of 4, you'd pass 4)</param>
        public void SetRange(int rangeStart, int rangeStop, int rangeCount)
        {
            // Example: start 25, stop 50, count 4 gives total 25, m_Maximum 16, m_RangeMaximum 8,
            // m_Value 4 and m_NextUpdate 26.
            m_Maximum = 100;
            m_Delta = 1;

            // m_Maximum was just set to 100, so the factor is 1 and rangeStart is shown unchanged.
            SetValue(rangeStart);
            if (0 < rangeCount)
            {
                int total = rangeStop - rangeStart;
                // Keeps the divisor at least 1 when stop is not above start.
                if (1 > total)
                    total = 1;

                m_Maximum = ((100 * rangeCount) / total);
                m_RangeMaximum = ((rangeStop * rangeCount) / total);
                m_Value = (rangeStart * m_Maximum) / 100;
                m_NextUpdate = rangeStart + 1;
            }
            else
                m_NextUpdate = m_Value + 1;
        }

        /// <summary>
        /// Used to check if the user canceled the action going on. If none the 
        /// this function will be made for future use but will not be used
        /// </summary>
        public bool IsAborting
        {
            // Always false, so callers never see a cancel.
            get { return false; }
        }

        /// <summary>
        /// Call to indicate that the action is finished. This is called after the task has completed.
        /// </summary>
        public void End()
        {
            // The delegate runs on the caller's thread; it is skipped when nothing is attached.
            if (null != ProgressCompleteDelegate)
            {
                ProgressCompleteDelegate();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ResumeLayout(false);
        }
        #endregion
    }

}
