namespace LorraTix
{
	public partial class RecloserRelay
	{
		/// <summary>The recloser level this relay draws.</summary>
		internal RecloserLevel ParentLevel
		{
			get { return m_ParentLevel; }
		}
	}
}
