using System.Collections.Generic;
using System.Linq;

namespace UdmEngineLib.Blocks
{
    /// <summary>
    /// A block of a UDM block diagram: an input (group 1), an output (group 3) or a hidden block (group 2).
    /// Lines connect a source block to one or more destination blocks.
    /// </summary>
    public class Block
    {
        public Block(string name, string blockType, bool isGroup1 = false, bool isGroup3 = false)
        {
            Name = name;
            BlockType = blockType;
            IsGroup1 = isGroup1;
            IsGroup3 = isGroup3;
            IncomingLines = new List<Line>();
            OutgoingLines = new List<Line>();
        }

        public string Name { get; set; }
        public string BlockType { get; set; }
        /// <summary>Input block.</summary>
        public bool IsGroup1 { get; set; }
        /// <summary>Output block.</summary>
        public bool IsGroup3 { get; set; }
        public bool IsVisited { get; set; }
        public List<Line> IncomingLines { get; private set; }
        public List<Line> OutgoingLines { get; private set; }

        public List<Block> GetSourceBlocks()
        {
            return IncomingLines.Select(l => l.SourceBlock).Distinct().ToList();
        }

        public List<Block> GetDestBlocks()
        {
            return OutgoingLines.SelectMany(l => l.DestBlocks).Distinct().ToList();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
