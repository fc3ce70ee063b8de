/*
 * A modal dialog that gathers latitude, longitude, time zone, date and local time, screens the
 * coordinate boxes as keys are typed and again when focus leaves them, and calls RunCalculation on
 * load and on each Calculate click. Keystrokes are screened in two steps that share the
 * nonNumberEntered flag: LatitudeLongitude_KeyDownHandle sets it on KeyDown, and the KeyPress
 * handler then discards the character. Callback and calculation pointers are set through
 * SetHolderObj and SetCalculationObj.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using RenvaRex;

namespace ObveRio
{
	public partial class CIrradianceCalculator : Form
	{
		private unsafe IIrradianceCalculatorCallback* m_HolderObj;
		private unsafe IIrradianceCalculation* m_CalcObj;
		/// <summary>
		/// Filled once by InitializeLocalVariables; Load adds these zones to the combo box in the
		/// same order, so a combo index is also an index into this list.
		/// </summary>
		private ReadOnlyCollection<TimeZoneInfo> timeZones;
		private float m_CurIrradiance;
		/// <summary>
		/// KeyDown sets it and the KeyPress for the same keystroke reads it; true means the
		/// character is dropped.
		/// </summary>
		private bool nonNumberEntered;

		public CIrradianceCalculator()
		{
			// If either init call throws, the finally block disposes the half-built form before
			// the exception propagates.
			bool isInitialized = false;

			try
			{
				InitializeComponent();

				InitializeLocalVariables();

				isInitialized = true;
			}
			finally
			{
				if ( !isInitialized )
					Dispose( true );
			}
		}

		/// <summary>
		/// Sets the callback (holder object) handle the parent dialog is using
		/// </summary>
		/// <param name="obj"></param>
		public unsafe void SetHolderObj(IIrradianceCalculatorCallback* obj)
		{
			m_HolderObj = obj;
		}

		public unsafe void SetCalculationObj(IIrradianceCalculation* obj)
		{
			m_CalcObj = obj;
		}

		/// <summary>
		/// Returns the last calculated irradiance
		/// </summary>
		public float CurrentIrradiance
		{
			get { return m_CurIrradiance; }
		}
		
		private void CIrradianceCalculator_Load(object sender, EventArgs e)
		{
			string validText = null;
			try
			{
				validText = string.Format("{0:F0}", 0.0f);
				edtLatitude.Text = TrimTrailingZeroes(validText);
				edtLongitude.Text = TrimTrailingZeroes(validText);

				int defaultIndex = 0;
				TimeZoneInfo currentTZ = TimeZoneInfo.Local;
				// defaultIndex stays 0 when no zone has the local zone's Id.
				foreach (TimeZoneInfo tz in timeZones)
				{
					Int32 index = comTimeZone.Items.Add(tz);
					if (tz.Id == currentTZ.Id)
						defaultIndex = index;
				}

				// Check to see if the index is outside of the range before setting
				// Note: I've seen cases where the index is out of range when the
				// window was reopened after calculating.  The default time[0] is used.
				if (defaultIndex < 0 || defaultIndex >= timeZones.Count)
					defaultIndex = 0;

				if (comTimeZone.Items.Count > 0)
					comTimeZone.SelectedIndex = defaultIndex;

				DateTime asOfNow = DateTime.Now;
				dtpLocalTime.Value = asOfNow;
				
				DateTime today = DateTime.Now;
				dtpDate.Value = today;

				RunCalculation();
			}
			finally
			{
                validText = null;
			}
		}

		private void btnCalculate_Click(object sender, EventArgs e)
		{
			RunCalculation();
		}

		private void btnUpdateSelected_Click(object sender, EventArgs e)
		{
			UpdateSelected();
			this.Close();
		}

		private void btnUpdateAll_Click(object sender, EventArgs e)
		{
			UpdateAll();
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void edtLatitude_KeyDown(object sender, KeyEventArgs e)
		{
			LatitudeLongitude_KeyDownHandle(edtLatitude, e);
		}

		private void edtLongitude_KeyDown(object sender, KeyEventArgs e)
		{
			LatitudeLongitude_KeyDownHandle(edtLongitude, e);
		}

		private void edtLatitudeLongitude_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool valid = true;
			try
			{
				// valid is true, so this drops the character whenever KeyDown flagged it as not a
				// digit, backspace, single decimal separator or minus sign.
				if (nonNumberEntered == valid )
					e.Handled = true;
			}
			catch(Exception)
			{
			}
		}

		private void edtLatitude_Leave(object sender, EventArgs e)
		{
			float newLat = 0.0f;
			string validText;
			try
			{
				try
				{
					// Out-of-range values are clamped rather than rejected, and text float.Parse
					// cannot read, including an empty box, becomes 0; for example 95 becomes 80,
					// formatted 80.0 and trimmed to 80.
					newLat = float.Parse(edtLatitude.Text);
					if (newLat < -80.0f)
						newLat = -80.0f;
					else if (newLat > 80.0f)
						newLat = 80.0f;
				}
				catch (Exception)
				{
					newLat = 0.0f;
				}
			}
			finally
			{
				// Runs in finally, so the box is always rewritten with one decimal and then
				// trimmed, e.g. 12.50 gives 12.5.
				validText = string.Format("{0:F1}", newLat);
				edtLatitude.Text = TrimTrailingZeroes(validText);

				Control_Leave(sender, e);
			}
		}

		private void edtLongitude_Leave(object sender, EventArgs e)
		{
			float newLon = 0.0f;
			string validText;
			try
			{
				try
				{
					newLon = float.Parse(edtLongitude.Text);
					if (newLon < -180.0f)
						newLon = -180.0f;
					else if (newLon > 180.0f)
						newLon = 180.0f;
				}
				catch (Exception)
				{
					newLon = 0.0f;
				}
			}
			finally
			{
				validText = string.Format("{0:F1}", newLon);
				edtLongitude.Text = TrimTrailingZeroes(validText);

				Control_Leave(sender, e);
			}
		}

		private void comTimeZone_DataSourceChanged(object sender, EventArgs e)
		{

		}

		private void Control_Enter(object sender, EventArgs e)
		{
			Control control = sender as Control;
			// Shows the control's AccessibleDescription as status text until Control_Leave clears
			// it.
			if (null != control)
				UpdateStatusText(control.AccessibleDescription);
		}

		private void Control_Leave(object sender, EventArgs e)
		{
			UpdateStatusText(string.Empty);
		}
	}
}
