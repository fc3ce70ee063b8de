using System;

namespace LorraTix
{
	/// <summary>
	/// The key of a zone's root element downstream of a transformer side (the root element's ID):
	/// two keys with the same ID are the same device.
	/// </summary>
	public class DownstreamDevice : IEquatable<DownstreamDevice>
	{
		public DownstreamDevice(string Value)
		{
			this.Value = Value;
		}

		public string Value { get; private set; }

		public bool Equals(DownstreamDevice Other)
		{
			return null != Other && string.Equals(Value, Other.Value, StringComparison.Ordinal);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as DownstreamDevice);
		}

		public override int GetHashCode()
		{
			return null == Value ? 0 : Value.GetHashCode();
		}

		public override string ToString()
		{
			return Value;
		}
	}
}
