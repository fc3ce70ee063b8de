using System;
using System.Collections.Generic;
using System.Linq;

namespace UdmEngineLib.Blocks
{
    /// <summary>
    /// Orders blocks by level: a block comes after every block that feeds it through a connected line.
    /// Blocks of one level keep the order of their names.
    /// </summary>
    public class BlockComparer : IComparer<Block>
    {
        public static readonly BlockComparer Instance = new BlockComparer();

        public int Compare(Block x, Block y)
        {
            int c = Level(x).CompareTo(Level(y));
            return c != 0 ? c : string.CompareOrdinal(x.Name, y.Name);
        }

        public static int Level(Block block)
        {
            return Level(block, new HashSet<Block>(), new Dictionary<Block, int>());
        }

        /// <summary>
        /// 0 for a block with no connected incoming line, else one more than its highest source.
        /// A loop that is still connected counts its closing line as absent.
        /// </summary>
        private static int Level(Block block, HashSet<Block> path, Dictionary<Block, int> levels)
        {
            int level;
            if (levels.TryGetValue(block, out level)) return level;
            if (!path.Add(block)) return -1;
            level = block.IncomingLines.Where(l => l.IsConnected)
                .Select(l => Level(l.SourceBlock, path, levels) + 1).DefaultIfEmpty(0).Max();
            path.Remove(block);
            levels[block] = level;
            return level;
        }
    }
}
