using System.Collections.Generic;

namespace UdmEngineLib.Blocks
{
    /// <summary>
    /// A line of a UDM block diagram: one source block feeding one or more destination blocks.
    /// Sorting disconnects the lines that close loops (IsConnected = false) and reconnects them afterwards.
    /// </summary>
    public class Line
    {
        public Line(Block sourceBlock, params Block[] destBlocks)
        {
            SourceBlock = sourceBlock;
            DestBlocks = new List<Block>(destBlocks);
            IsConnected = true;
        }

        public Block SourceBlock { get; set; }
        public List<Block> DestBlocks { get; private set; }
        public bool IsConnected { get; set; }
        public bool IsVisited { get; set; }

        public override string ToString()
        {
            return SourceBlock.Name + "->" + string.Join(",", DestBlocks);
        }
    }
}
