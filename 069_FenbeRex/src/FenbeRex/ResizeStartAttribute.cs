/*
 * Attribute that stores a callback method name and an element index; the one-argument constructor
 * sets the index to -1. Both values are fixed at construction and exposed read-only.
 */
namespace FenbeRex
{
	using System;
	using System.Drawing.Drawing2D;

	using LorraTix;

	internal class ResizeStartAttribute : System.Attribute
	{
		private string m_strCallback;
		private int m_nElement;

		internal string Callback { get { return this.m_strCallback; } }
		internal int ElementIndex { get { return this.m_nElement; } }

		internal ResizeStartAttribute(string StartResizeFunctionName, int nElement)
		{
			this.m_strCallback = StartResizeFunctionName;
			this.m_nElement = nElement;
		}

		internal ResizeStartAttribute(string StartResizeFunctionName)
			:
			this(StartResizeFunctionName, -1)
		{
		}
	}
}
