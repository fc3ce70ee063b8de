using System.Windows.Forms;
using System.Xml.Serialization;

namespace RenvaRex
{
	/// <summary>
	/// Single-variable float function, e.g. for passing a formula as an argument.
	/// </summary>
	public delegate float StdFunction( float x ); 
}
