using System;
using System.Windows.Forms;

namespace ObveRio
{
	public partial class CIrradianceCalculator
	{
		/// <summary>
		/// Calculates for the entered place, zone, date and time, and shows the results.
		/// </summary>
		protected unsafe void RunCalculation()
		{
			if (m_CalcObj == null)
				return;

			float lat, lon;
			float.TryParse(edtLatitude.Text, out lat);
			float.TryParse(edtLongitude.Text, out lon);
			DateTime local = dtpDate.Value.Date + dtpLocalTime.Value.TimeOfDay;
			TimeZoneInfo tz = comTimeZone.SelectedItem as TimeZoneInfo;
			double offset = (tz != null ? tz.GetUtcOffset(local) : TimeSpan.Zero).TotalHours;

			IrradianceResult r = m_CalcObj->Calculate(lat, lon, offset, local);
			m_CurIrradiance = r.Irradiance;

			edtDeclination.Text = TrimTrailingZeroes(string.Format("{0:F2}", r.Declination));
			edtEquaTime.Text = TrimTrailingZeroes(string.Format("{0:F2}", r.EquationOfTime));
			edtSolarTime.Text = HoursText(r.SolarTime);
			edtAltitude.Text = TrimTrailingZeroes(string.Format("{0:F2}", r.Altitude));
			edtAzimuth.Text = TrimTrailingZeroes(string.Format("{0:F2}", r.Azimuth));
			edtSunrise.Text = HoursText(r.Sunrise);
			edtSunset.Text = HoursText(r.Sunset);
			edtAM.Text = TrimTrailingZeroes(string.Format("{0:F3}", r.AirMass));
			edtIrra.Text = TrimTrailingZeroes(string.Format("{0:F1}", r.Irradiance));
		}

		private static string HoursText(float hours)
		{
			hours = ((hours % 24f) + 24f) % 24f;
			int minutes = (int)Math.Round(hours * 60f) % (24 * 60);
			return string.Format("{0:D2}:{1:D2}", minutes / 60, minutes % 60);
		}

		/// <summary>Hands the current irradiance to the owner for the selected elements.</summary>
		protected unsafe void UpdateSelected()
		{
			if (m_HolderObj != null)
				m_HolderObj->UpdateSelected(m_CurIrradiance);
		}

		/// <summary>Hands the current irradiance to the owner for all elements.</summary>
		protected unsafe void UpdateAll()
		{
			if (m_HolderObj != null)
				m_HolderObj->UpdateAll(m_CurIrradiance);
		}

		protected unsafe void UpdateStatusText(string text)
		{
			if (m_HolderObj != null)
				m_HolderObj->UpdateStatusText(text);
		}
	}
}
