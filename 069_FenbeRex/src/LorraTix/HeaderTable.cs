/*
 * Holds one report header record of eleven strings and moves it between the program and the report
 * database. The record is filled in one of two ways: the parameterized constructor takes values
 * from project tags and evaluation settings, and PopulateTable reads them back from the first row
 * of the header table. Write stores the current values as one parameterized INSERT. The
 * HeaderColumnNames enum supplies the column names for both reading and writing, and FieldArg
 * derives the parameter placeholders from the same enum, so the SQL text and the parameter list
 * stay in step.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using FenbeRex;
using System.Windows.Forms;

namespace LorraTix
{
	public class HeaderTable : IResultTable
	{
		protected static float s_CurrentVersion = (float)1.00004;
		/// <summary>
		/// Each member name is used as a database column name, both in GetOrdinal lookups and in
		/// the INSERT column list, and the member order sets the column order in that INSERT;
		/// renaming a member changes the column it maps to.
		/// </summary>
		protected enum HeaderColumnNames
		{
			Project,
			Location,
			Contract,
			Filename,
			ProjectDate,
			Revision,
			Configuration,
			StudyCase,
			Rulename,
			Method,
			Evaluation
		}

		/// <summary>
		/// Fields start empty rather than null, so any field that is never set is written as an
		/// empty string.
		/// </summary>
		public string m_Project = string.Empty;
		public string m_Location = string.Empty;
		public string m_Contract = string.Empty;
		public string m_Filename = string.Empty;
		public string m_Date = string.Empty;
		public string m_Revision = string.Empty;
		public string m_Configuration = string.Empty;
		public string m_StudyCase = string.Empty;
		public string m_Rulename = string.Empty;
		public string m_Method = string.Empty;
		public string m_Evaluation = string.Empty;

		public HeaderTable()
		{
		}

		/// <summary>
		/// The first six fields come from project tags, the next three are copied from the
		/// evaluation parameters, and Method and Evaluation are composed from the processing flags
		/// below.
		/// </summary>
		public HeaderTable(ValueFormatter Graph, AutoStarEvaluateParameters Prm)
		{
			m_Project = FileAndPropertyHelper.GetTagValue(Graph, "{ProjectTitle}", typeof(string)).ToString();
			m_Location = FileAndPropertyHelper.GetTagValue(Graph, "{Site}", typeof(string)).ToString();
			m_Contract = FileAndPropertyHelper.GetTagValue(Graph, "{Contract}", typeof(string)).ToString();
			m_Filename = FileAndPropertyHelper.GetTagValue(Graph, "{ProjectFile}", typeof(string)).ToString();
			m_Date = FileAndPropertyHelper.GetTagValue(Graph, "{Today}", typeof(string)).ToString();
			m_Revision = FileAndPropertyHelper.GetTagValue(Graph, "{CurrentRevisionLevel}", typeof(string)).ToString();
			m_Configuration = Prm.ConfigName;
			m_StudyCase = Prm.StudyCaseName;
			m_Rulename = Prm.RulebookName;

			// With both Phase and Ground set, the result is the phase text, then a space and the
			// "and" text, then the ground text; with only Ground set, it is the ground text
			// followed by a space and the coordination-only text; with neither set, it is empty.
			StringBuilder MethodText = new StringBuilder();
			MethodText.Append((Prm.PhaseProcessing ? ResourceText.GetText("Phase") : string.Empty));
			MethodText.Append((Prm.PhaseProcessing && Prm.GroundProcessing ? " " + ResourceText.GetText("LordelinGr_and") : string.Empty));
			MethodText.Append((Prm.GroundProcessing ? ResourceText.GetText("Overload_GroundTab") : string.Empty));
			MethodText.Append(((Prm.GroundProcessing && !Prm.PhaseProcessing) ? " " + ResourceText.GetText("LordelinGr_Coordination_only") : string.Empty));
			m_Method = MethodText.ToString();

			StringBuilder EvaluationText = new StringBuilder();
			// The protection text is added when ProtectionProcessing is set, when ground runs
			// alone without phase or coordination, or when combined protection and coordination
			// runs with ground but without phase; for example, Protection and Coordination
			// together give the protection text, " and", then the coordination text.
			EvaluationText.Append(((Prm.ProtectionProcessing ||
				(!Prm.ProtectionProcessing && Prm.GroundProcessing && !Prm.PhaseProcessing && !Prm.CoordinationProcessing) ||
				(Prm.ProtectionAndCoordinationProcessing && !Prm.ProtectionProcessing && Prm.GroundProcessing && !Prm.PhaseProcessing))
				? ResourceText.GetText("LordelinGr_Edit_tab_Protection") : string.Empty));
			EvaluationText.Append((((Prm.ProtectionProcessing && Prm.CoordinationProcessing) ||
				(!Prm.ProtectionProcessing && Prm.GroundProcessing && !Prm.PhaseProcessing && !Prm.CoordinationProcessing) ||
				(Prm.ProtectionAndCoordinationProcessing && Prm.GroundProcessing && !Prm.PhaseProcessing))
				? " " + ResourceText.GetText("LordelinGr_and") : string.Empty));
			EvaluationText.Append((Prm.CoordinationProcessing ? ResourceText.GetText("LordelinGr_Coordination") : string.Empty));
			m_Evaluation = EvaluationText.ToString();
		}

		#region IResultTable Members

		/// <summary>
		/// The header needs no conversion step, so this reports success unconditionally.
		/// </summary>
		public bool DoConversion(AutoStarReportDB db)
		{
			return true;
		}

		/// <summary>
		/// Only the first row returned is read; if there is none, every field keeps its current
		/// value. GetOrdinal throws if a column named after an enum member is absent.
		/// </summary>
		public void PopulateTable(AutoStarReportDB db)
		{
			DbCommand cmd = db.GetCommand();
			if (cmd != null)
			{
				cmd.CommandText = AutoStarReportDB.CreateSelectStatement(AutoStarReportTableNames.Header);
				DbDataReader dbr;
				dbr = cmd.ExecuteReader();

				if (dbr.Read())
				{
					int col;
					col = dbr.GetOrdinal(HeaderColumnNames.Project.ToString());
					// A DBNull column is skipped, leaving the field's earlier value (empty or
					// constructor-set) in place rather than overwriting it.
					if (ValidData(dbr, col))
						m_Project = dbr.GetString(col);

					col = dbr.GetOrdinal(HeaderColumnNames.Location.ToString());
					if (ValidData(dbr, col))
						m_Location = dbr.GetString(col);

					col = dbr.GetOrdinal(HeaderColumnNames.Contract.ToString());
					if (ValidData(dbr, col))
						m_Contract = dbr.GetString(col);

					col = dbr.GetOrdinal(HeaderColumnNames.Filename.ToString());
					if (ValidData(dbr, col))
						m_Filename = dbr.GetString(col);

					col = dbr.GetOrdinal(HeaderColumnNames.ProjectDate.ToString());
					if (ValidData(dbr, col))
						m_Date = dbr.GetString(col);

					col = dbr.GetOrdinal(HeaderColumnNames.Revision.ToString());
					if (ValidData(dbr, col))
						m_Revision = dbr.GetString(col);

					col = dbr.GetOrdinal(HeaderColumnNames.Configuration.ToString());
					if (ValidData(dbr, col))
						m_Configuration = dbr.GetString(col);

					col = dbr.GetOrdinal(HeaderColumnNames.StudyCase.ToString());
					if (ValidData(dbr, col))
						m_StudyCase = dbr.GetString(col);

					col = dbr.GetOrdinal(HeaderColumnNames.Rulename.ToString());
					if (ValidData(dbr, col))
						m_Rulename = dbr.GetString(col);

					col = dbr.GetOrdinal(HeaderColumnNames.Method.ToString());
					if (ValidData(dbr, col))
						m_Method = dbr.GetString(col);

					col = dbr.GetOrdinal(HeaderColumnNames.Evaluation.ToString());
					if (ValidData(dbr, col))
						m_Evaluation = dbr.GetString(col);
				}

				dbr.Close();
				cmd.Dispose();
			}
		}

		/// <summary>
		/// True when the column holds a real value; guards GetString, which would throw on DBNull.
		/// </summary>
		protected bool ValidData(DbDataReader Reader, int column)
		{
			return (!Reader.IsDBNull(column));
		}

		/// <summary>
		/// The header supplies no rows for the result viewer, so callers get null here.
		/// </summary>
		public DataTable GetViewerRows(bool AsStrings, bool ShowPassMsgs)
		{
			return null;
		}
		#endregion
		#region database methods

		/// <summary>
		/// Returns the row count from ExecuteNonQuery, or -1 if the database is null or closed, no
		/// command is available, or any step throws.
		/// </summary>
		public int Write(AutoStarReportDB ReportDB)
		{
			int ret = -1;
			if (ReportDB == null || !ReportDB.IsOpen)
				return ret;

			DbCommand cmd = ReportDB.GetCommand();
			try
			{
				if (cmd != null)
				{
					StringBuilder sb = new StringBuilder();
					// Builds text such as INSERT INTO [AutoStarHeader] (  Project, Location, ... )
					// VALUES (  @mProject, @mLocation, ... ), with both lists walking the enum in
					// the same order.
					sb.Append("INSERT INTO [AutoStarHeader] ( ");
					foreach (HeaderColumnNames item in Enum.GetValues(typeof(HeaderColumnNames)))
					{
						sb.AppendFormat(" {0},", item.ToString());
					}
					// Drops the trailing comma left by the last appended column; the same is done
					// after the value list.
					sb.Remove(sb.Length - 1, 1);
					sb.Append(" ) VALUES ( ");
					foreach (HeaderColumnNames item in Enum.GetValues(typeof(HeaderColumnNames)))
					{
						sb.AppendFormat(" {0},", FieldArg(item));
					}
					sb.Remove(sb.Length - 1, 1);
					sb.Append(" )");
					cmd.CommandText = sb.ToString();
					// Parameter names come from FieldArg, matching the placeholders just written
					// into the command text.
					List<DbParameter> paramenterList = GetParameters(ReportDB);
					foreach (DbParameter p in paramenterList)
					{
						cmd.Parameters.Add(p);
					}
					ret = cmd.ExecuteNonQuery();
					cmd.Dispose();
				}
				return ret;
			}
			catch
			{
				if (cmd != null)
				{
					cmd.Dispose();
				}
				return -1;
			}
		}

		/// <summary>
		/// One string parameter per enum member, each carrying the value of its matching field; if
		/// a member is added to HeaderColumnNames, a parameter must be added here too, or the
		/// INSERT has a placeholder with no value.
		/// </summary>
		private List<DbParameter> GetParameters(AutoStarReportDB reportDb)
		{
			List<DbParameter> retList = new List<DbParameter>();
			DbParameter paramProject = reportDb.MakeParamenter(FieldArg(HeaderColumnNames.Project), DbType.String);
			paramProject.Value = m_Project;
			retList.Add(paramProject);

			DbParameter paramLocation = reportDb.MakeParamenter(FieldArg(HeaderColumnNames.Location), DbType.String);
			paramLocation.Value = m_Location;
			retList.Add(paramLocation);

			DbParameter paramContract = reportDb.MakeParamenter(FieldArg(HeaderColumnNames.Contract), DbType.String);
			paramContract.Value = m_Contract;
			retList.Add(paramContract);

			DbParameter paramFilename = reportDb.MakeParamenter(FieldArg(HeaderColumnNames.Filename), DbType.String);
			paramFilename.Value = m_Filename;
			retList.Add(paramFilename);

			DbParameter paramProDate = reportDb.MakeParamenter(FieldArg(HeaderColumnNames.ProjectDate), DbType.String);
			paramProDate.Value = m_Date;
			retList.Add(paramProDate);

			DbParameter paramRevision = reportDb.MakeParamenter(FieldArg(HeaderColumnNames.Revision), DbType.String);
			paramRevision.Value = m_Revision;
			retList.Add(paramRevision);

			DbParameter paramConfiguration = reportDb.MakeParamenter(FieldArg(HeaderColumnNames.Configuration), DbType.String);
			paramConfiguration.Value = m_Configuration;
			retList.Add(paramConfiguration);

			DbParameter paramStudyCase = reportDb.MakeParamenter(FieldArg(HeaderColumnNames.StudyCase), DbType.String);
			paramStudyCase.Value = m_StudyCase;
			retList.Add(paramStudyCase);

			DbParameter paramRulename = reportDb.MakeParamenter(FieldArg(HeaderColumnNames.Rulename), DbType.String);
			paramRulename.Value = m_Rulename;
			retList.Add(paramRulename);

			DbParameter paramMethod = reportDb.MakeParamenter(FieldArg(HeaderColumnNames.Method), DbType.String);
			paramMethod.Value = m_Method;
			retList.Add(paramMethod);

			DbParameter paramEval = reportDb.MakeParamenter(FieldArg(HeaderColumnNames.Evaluation), DbType.String);
			paramEval.Value = m_Evaluation;
			retList.Add(paramEval);

			return retList;
		}

		protected static string FieldArg(HeaderColumnNames id)
		{
			return string.Format("@m{0}", id);
		}
		#endregion

		#region Public access to the fields

		/// <summary>
		/// Read-only views of the public fields; callers can still assign the fields directly.
		/// </summary>
		public string Project
		{
			get { return m_Project; }
		}

		public string Location
		{
			get { return m_Location; }
		}

		public string Contract
		{
			get { return m_Contract; }
		}

		public string Filename
		{
			get { return m_Filename; }
		}

		public string Date
		{
			get { return m_Date; }
		}

		public string Revision
		{
			get { return m_Revision; }
		}

		public string Configuration
		{
			get { return m_Configuration; }
		}

		public string StudyCase
		{
			get { return m_StudyCase; }
		}

		public string Rulename
		{
			get { return m_Rulename; }
		}

		public string Method
		{
			get { return m_Method; }
		}

		public string Evaluation
		{
			get { return m_Evaluation; }
		}

		#endregion


	}
}
