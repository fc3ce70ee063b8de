using System;

namespace MelraTo
{
	public partial class MotorThermalCurvePointsGrid
	{
		/// <summary>
		/// Replaces the points with the tab-separated time/current lines on the clipboard, up
		/// to the point limit; the rows are left modified, as an edit.
		/// </summary>
		private void pasteMenuItem_Click(object sender, EventArgs e)
		{
			MotorThermalCurvePoints points = GetPointsByPasteClipboard();
			if (points == null || points.Count == 0)
				return;
			PastePoints(points);
		}

		public void PastePoints(MotorThermalCurvePoints points)
		{
			while (points.Count > MAX_THERAML_CURVE_POINTS)
				points.RemoveAt(points.Count - 1);
			SetThermalCurvePoints(points);
			foreach (System.Data.DataRow row in this.ThermalCurvePointsTbl.Rows)
				row.SetModified();
		}
	}
}
