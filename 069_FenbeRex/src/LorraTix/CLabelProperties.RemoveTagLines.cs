namespace LorraTix
{
	public partial class CLabelProperties
	{
		/// <summary>
		/// Drops every label line that holds the tag {symbolName} (as CTagTextProperties does for
		/// its lines), e.g. the CT primary lines of a relay that sits inline with its load.
		/// </summary>
		internal void RemoveTagLines(string symbolName)
		{
			if (string.IsNullOrEmpty(symbolName))
				return;
			string symbol = "{" + symbolName + "}";
			for (int i = m_FormatText.Count - 1; 0 <= i; i--)
			{
				string line = m_FormatText[i] as string;
				if (null != line && 0 <= line.IndexOf(symbol))
				{
					m_FormatText.RemoveAt(i);
					m_HiddenFormats.Remove(line);
				}
			}
		}
	
		/// <summary>
		/// Rebuilds the label list after settings were copied in: each line is kept once, in its
		/// first place, and hidden marks of lines no longer in the list are dropped.
		/// </summary>
		internal void RebuildLabelList()
		{
			System.Collections.ArrayList lines = new System.Collections.ArrayList();
			foreach (object line in m_FormatText)
				if (null != line && !lines.Contains(line))
					lines.Add(line);
			m_FormatText = lines;
			for (int i = m_HiddenFormats.Count - 1; 0 <= i; i--)
				if (!m_FormatText.Contains(m_HiddenFormats[i]))
					m_HiddenFormats.RemoveAt(i);
		}
	}
}
