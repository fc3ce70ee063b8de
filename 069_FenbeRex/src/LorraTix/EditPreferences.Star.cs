using System.Windows.Forms;
using FenbeRex;

namespace LorraTix
{
	/// <summary>The user curve editor's entries used by CUserCurve.OnEditProperties.</summary>
	public partial class EditPreferences
	{
		/// <summary>
		/// What is edited: a user curve (the original, with its graph) or the curve data wrapper
		/// shown in the grid.
		/// </summary>
		internal object Star
		{
			get { return GetSelectedObject(); }
			set
			{
				CUserCurve curve = value as CUserCurve;
				if (null != curve)
				{
					SetOriginalUserCurve(curve);
					SetOwnerGraph(curve.Owner);
				}
				else
				{
					SetSelectedObject(value);
				}
			}
		}

		/// <summary>The one-line host: the user curve library.</summary>
		internal IOneLineHost DirectStarData
		{
			get { return GetOwnerCallbacks(); }
			set { SetOwnerCallbacks(value); }
		}

		/// <summary>The application host: status text and help.</summary>
		internal IAppHost DirectStarComm
		{
			get { return GetStaticCallbacks(); }
			set { SetStaticCallbacks(value); }
		}

		/// <summary>The curve data as edited.</summary>
		internal CUserCurveData GetCurrentData()
		{
			return GetSelectedCurveData();
		}
	}
}
