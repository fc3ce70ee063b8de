/*
 * Shows the caller's progress as a 0–100 percent bar: the Begin and SetRange methods keep the
 * caller's range in m_Maximum and fix the control's own Maximum at 100. SetValue and Increment
 * convert counts to percent and set Value on the UI thread through Invoke. Increment only redraws
 * when the percent reaches the threshold in m_NextUpdate.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace QuameVo 
{
	/// <summary>
	/// Progress bar control that reports progress as a percentage.
	/// </summary>
	public class LordelinProgressBar : ProgressBarAdv, IProgressCallback
	{
		public LordelinProgressComplete ProgressCompleteDelegate = null;
		protected int m_Value = 0;
		/// <summary>
		/// m_Delta is the smallest percent step between redraws, and m_NextUpdate is the next
		/// percent that triggers one.
		/// </summary>
		protected int m_Delta = 1;
		protected int m_NextUpdate = 0;
		protected int m_Maximum = 100;
		protected int m_RangeMaximum = 100;
		protected bool m_AllowProgress = true;
		protected LordelinSingleIntMethod m_SetValue =  null;
		private System.ComponentModel.IContainer components = null;

		public LordelinProgressBar()
		{
			this.InitializeComponent();
			m_SetValue = new LordelinSingleIntMethod(SetValueInternal);
		}

		public void Begin(int minimum, int maximum) {
			// Worker threads call this too: the bar is set on the UI thread, as SetValue does.
			if (InvokeRequired) { Invoke(new Action<int, int>(Begin), minimum, maximum); return; }
			Minimum = minimum;
			// The caller's maximum is kept here for scaling, and the control itself always counts
			// 0..100.
			m_RangeMaximum = m_Maximum = maximum;
			Maximum = 100;
			m_Value = Value = minimum;
		}

		public void Begin() {
			m_Value = Value = Minimum;
			m_RangeMaximum = m_Maximum = Maximum;
		}

		public void SetRange(int minimum, int maximum) {
			Minimum = minimum;
			m_RangeMaximum = m_Maximum = maximum;
			Maximum = 100;
		}

		public void SetTitle(string text) {
			if (InvokeRequired) { Invoke(new Action<string>(SetTitle), text); return; }
			this.Text = text;
		}

		protected void SetValueInternal(int val) {
			this.Value = val;
		}

		public void SetValue(int val) {
			m_Value = val;
			if (100 != m_Maximum) {
				// For example, with m_Maximum 400 a value of 100 is shown as 25.
				val = val * 100 / m_Maximum;
			}
			this.Invoke(m_SetValue, new object[] {val});
		}

		public void Increment() {
			Increment(1);
		}

		public void Increment(int val) {
			if (m_AllowProgress) {
				m_Value += val;
				if (m_Value > m_Maximum) m_Value = m_Maximum;
				// Rounds to the nearest percent: 3 of 8 gives 37.5 + 0.5, which truncates to 38.
				int percVal = (int)(((float)(m_Value) * 100 / (float)(m_Maximum)) + 0.5f);
				// Updates are throttled. At 100 percent the bar is always set, so it ends full.
				if (percVal >= 100 || m_NextUpdate <= percVal) {
					this.Invoke(m_SetValue, new object[] {percVal});
					m_NextUpdate = percVal + m_Delta;
				}
			}
		}

		public void UpdateStepsize() {
			UpdateStepsize(5);
		}

		public void UpdateStepsize(int updateDeltaMinimum) {
			m_Delta = updateDeltaMinimum;
			// Until any progress is made, the first redraw waits for one full step.
			if (0 == m_Value) {
				m_NextUpdate = m_Delta;
			}
		}

		public void SetRange(int rangeStart, int rangeStop, int rangeCount) {
			m_Maximum = 100;
			m_Delta = 1;
			SetValue(rangeStart);
			if (0 < rangeCount) {
				int diffd = rangeStop - rangeStart;
				if (1 > diffd) diffd = 1;
				// This maps rangeCount steps onto the percent span from start to stop. With start
				// 20, stop 60 and count 10, diffd is 40, m_Maximum is 25 and m_Value is 5. Ten
				// increments give 15 of 25, which is 60 percent.
				m_Maximum = 100 * rangeCount / diffd;
				m_RangeMaximum = rangeStop * rangeCount  / diffd;
				m_Value = rangeStart * m_Maximum / 100;
				m_NextUpdate = rangeStart + 1;
			} else {
				m_NextUpdate = m_Value + 1;
			}
		}

		public bool IsAborting 
		{
			get
			{
				// Always false, so callers never see a request to stop.
				return false;
			}
		}

		public void End() {
			// Only signals completion. The bar's value is left as it is.
			if (null != ProgressCompleteDelegate) ProgressCompleteDelegate();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
