namespace ZalsaZo
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Globalization;
	using System.Xml;
	using SmartXLS;

	/// <summary>Kinds of pattern in the pattern library (database code through PatternTypeConverter).</summary>
	[TypeConverter(typeof(PatternTypeConverter))]
	public enum PatternTypeEnum_CLR
	{
		Load, TempC, TempF, Humid, Irradiance, WindSpeed, Generation, Soil, Temperature, ElectricCar
	}

	/// <summary>
	/// One pattern of the library: its name, type and description, the check stamps of its
	/// database row and its values per time step (slot 0 and 1: % MW and % Mvar for a load
	/// pattern, else the value; slot 2: % PF).
	/// </summary>
	public class PatternStruct_CLR
	{
		private const uint FlagNew = 1, FlagAltered = 2, FlagDeleted = 4;

		public string PatternID = string.Empty;
		public string OriginalName = string.Empty;
		public string Description = string.Empty;
		public PatternTypeEnum_CLR PatternType = PatternTypeEnum_CLR.Load;
		public uint Flags;
		public uint checker1, checker2;
		public string alteredBy = string.Empty, checkedBy = string.Empty;
		public double alteredTime, checkedTime;
		/// <summary>Minutes per step; values are keyed by step index.</summary>
		public int timeUnit = 60;
		public SortedDictionary<int, float[]> values = new SortedDictionary<int, float[]>();
		public bool NeedToInitValues;

		public bool IsNew { get { return (Flags & FlagNew) != 0; } set { SetFlag(FlagNew, value); } }
		public bool IsAltered { get { return (Flags & FlagAltered) != 0; } set { SetFlag(FlagAltered, value); } }
		public bool IsDeleted { get { return (Flags & FlagDeleted) != 0; } set { SetFlag(FlagDeleted, value); } }

		private void SetFlag(uint flag, bool on)
		{
			Flags = on ? (Flags | flag) : (Flags & ~flag);
		}

		/// <summary>A full day of steps at 100 % MW, 0 % Mvar, 100 % PF.</summary>
		public void InitValues()
		{
			values.Clear();
			int steps = 24 * 60 / (timeUnit > 0 ? timeUnit : 60);
			for (int i = 0; i < steps; i++)
				values.Add(i, new float[] { 100f, 0f, 100f });
		}

		public void AssignValue(int index, int slot, float value)
		{
			float[] v;
			if (!values.TryGetValue(index, out v))
			{
				v = new float[3];
				values.Add(index, v);
			}
			v[slot] = value;
		}

		/// <summary>% PF of a step from its MW and Mvar.</summary>
		public void CalcPF(int index)
		{
			float[] v;
			if (values.TryGetValue(index, out v))
			{
				double s = Math.Sqrt((double)v[0] * v[0] + (double)v[1] * v[1]);
				v[2] = s == 0.0 ? 100f : (float)(100.0 * Math.Abs(v[0]) / s);
			}
		}

		/// <summary>Mvar of a step from its MW and % PF.</summary>
		public void CalcMvar(int index)
		{
			float[] v;
			if (values.TryGetValue(index, out v) && v[2] > 0f)
			{
				double pf = Math.Min(1.0, v[2] / 100.0);
				v[1] = (float)(v[0] * Math.Sqrt(1.0 - pf * pf) / pf);
			}
		}

		private string TypeText()
		{
			return (string)TypeDescriptor.GetConverter(typeof(PatternTypeEnum_CLR)).ConvertTo(PatternType, typeof(string));
		}

		/// <summary>An OtiPattern element with a Value per step (Value2 for load patterns only).</summary>
		public void WriteXml(XmlWriter writer)
		{
			CultureInfo inv = CultureInfo.InvariantCulture;
			writer.WriteStartElement("OtiPattern");
			writer.WriteAttributeString("PatternID", PatternID);
			writer.WriteAttributeString("PatternType", TypeText());
			writer.WriteAttributeString("Description", Description ?? string.Empty);
			writer.WriteAttributeString("TimeUnit", timeUnit.ToString(inv));
			foreach (KeyValuePair<int, float[]> v in values)
			{
				writer.WriteStartElement("Value");
				writer.WriteAttributeString("Index", v.Key.ToString(inv));
				writer.WriteAttributeString("Value1", v.Value[0].ToString(inv));
				if (PatternType == PatternTypeEnum_CLR.Load)
					writer.WriteAttributeString("Value2", v.Value[1].ToString(inv));
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		/// <summary>A row per step from row on: PatternID, PatternType, Description, Index, Value1 [, Value2]. Returns the next free row.</summary>
		public int WriteExcel(WorkBook book, int row, int col, int sheet)
		{
			book.Sheet = sheet;
			foreach (KeyValuePair<int, float[]> v in values)
			{
				book.setText(row, col, PatternID);
				book.setText(row, col + 1, TypeText());
				book.setText(row, col + 2, Description ?? string.Empty);
				book.setNumber(row, col + 3, v.Key);
				book.setNumber(row, col + 4, v.Value[0]);
				if (PatternType == PatternTypeEnum_CLR.Load)
					book.setNumber(row, col + 5, v.Value[1]);
				row++;
			}
			return row;
		}
	}
}
