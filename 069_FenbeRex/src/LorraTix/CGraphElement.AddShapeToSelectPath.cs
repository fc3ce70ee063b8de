namespace LorraTix
{
	public partial class CGraphElement
	{
		/// <summary>
		/// Adds a filled shape to the select path: the whole area it encloses selects, not only a
		/// band along its outline as for a line.
		/// </summary>
		internal void AddShapeToSelectPath(System.Drawing.Drawing2D.GraphicsPath Shape)
		{
			if (null == Shape || 0 == Shape.PointCount)
				return;
			if (null == m_SelectPath || ReferenceEquals(m_SelectPath, Shape))
				m_SelectPath = new System.Drawing.Drawing2D.GraphicsPath();
			m_SelectPath.AddPath(Shape, false);
		}
	}
}
