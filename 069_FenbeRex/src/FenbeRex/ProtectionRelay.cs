namespace FenbeRex
{
	/// <summary>
	/// A distance relay placed on a protected line: its name, its position along the line (the
	/// horizontal axis of the zone graph), its direction, and the zones it reaches.
	/// </summary>
	public class ProtectionRelay : SelectableRelay
	{
		public ProtectionRelay(string Name, float Position, bool IsForward, ZoneData[] Zones)
		{
			this.Name = Name;
			this.Position = Position;
			this.IsForward = IsForward;
			this.Zones = Zones;
		}

		public string Name { get; set; }

		public float Position { get; set; }

		public bool IsForward { get; set; }

		public ZoneData[] Zones { get; set; }

		/// <summary>Whether the relay is selected on the R-X plot (with its zone lines).</summary>
		public bool Selected { get; set; }
	}
}
