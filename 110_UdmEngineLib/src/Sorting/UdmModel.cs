/*
 * Holds a graph of named blocks joined by lines, and breaks its loops so that the blocks can be
 * ordered. The constructor checks the blocks and records each line on the blocks at both of its
 * ends. SortStep1 runs a depth-first walk from FindLinks_Start that picks the lines closing loops
 * and marks them disconnected. SortStep2 orders the blocks that are neither inputs nor outputs,
 * and SortStep3 reconnects every disconnected line. The walk shares IsVisited flags on blocks and
 * lines, plus the vertexStack and linksFound fields, and it resets them at each start.
 * PrintEdgeList2 writes the graph to an XML file in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using UdmEngineLib.Blocks;

namespace UdmEngineLib.Sorting
{
    public class UdmModel
    {
        /// <summary>
        /// Blocks on the current depth-first path, from the walk's start block to the block being
        /// visited; an outgoing line into any of them closes a loop.
        /// </summary>
        private Stack<Block> vertexStack;
        /// <summary>
        /// Lines chosen to be cut during the current walk; FindLinks_Start recreates it and removes
        /// duplicates at the end.
        /// </summary>
        private List<Line> linksFound;

        /// <summary>
        /// Finds a Block by its Name property.
        /// </summary>
        /// <param name="name">The name of the block to search for.</param>
        /// <returns>Returns the Block with the given name or null if not found.</returns>
        public Block FindBlockByName(string name)
        {
            // SingleOrDefault throws if more than one block matches; object.Equals lets a null
            // name match a block whose Name is null.
            return this.Blocks.SingleOrDefault(b => object.Equals(b.Name, name));
        }

        public UdmModel(List<Block> blocks, List<Line> lines, string name = "")
        {
            if (blocks == null)
                throw new NullReferenceException("Blocks cannot be null.");
            if (lines == null)
                throw new NullReferenceException("Lines cannot be null.");

            // Example: names A, B, A give two distinct names for three blocks, so the check
            // throws; two null names also count as a repeat.
            IEnumerable<string> uniqueBlockNames = blocks.Select(b => b.Name).Distinct();
            if (uniqueBlockNames.Count() != blocks.Count)
                throw new InvalidOperationException("Block names cannot be repeated.");

            // Created here so FindLinks_Start can add unreached blocks to it before SortStep2
            // replaces the list.
            this.SortedBlocksGroup2 = new List<Block>();

            this.Blocks = blocks;
            this.Lines = lines;
            this.Name = name;

            AssociateBlocksAndLines();

            foreach (Block b in blocks)
            {
                // IsGroup1 marks an input block and IsGroup3 an output block, as the group
                // summaries and the message say.
                if (b.IsGroup1 && b.IsGroup3)
                    throw new InvalidOperationException("A block cannot be an input and an output at the same time.");
            }
        }

        public List<Line> Lines
        {
            get;
            protected set;
        }
        public List<Block> Blocks
        {
            get;
            protected set;
        }

        public string Name
        {
            get;
            private set;
        }

        /// <summary>
        /// Creates a bidirectional association between blocks and lines.
        /// Block properties OutgoingLines and IncomingLines
        /// hold the Lines that are connected to the block.
        /// </summary>
        protected void AssociateBlocksAndLines()
        {
            // The Contains checks keep each line listed once per block, even if this runs again or
            // a line names the same destination twice.
            foreach (Line l in this.Lines)
            {
                //Assign Line's outgoing Block
                if (!l.SourceBlock.OutgoingLines.Contains(l))
                    l.SourceBlock.OutgoingLines.Add(l);

                //Assign Line's incoming Blocks
                foreach (Block dB in l.DestBlocks)
                {
                    if (!dB.IncomingLines.Contains(l))
                        dB.IncomingLines.Add(l);
                }
            }
        }

        public void PrintEdgeList()
        {
            foreach (Block b in this.Blocks)
            {
                //Incoming edges
                b.GetSourceBlocks().ForEach(item => {
                });

                //Outgoing edges
                b.GetDestBlocks().ForEach(item => {
                });
            }
        }

        public string PrintEdgeList2(bool autoShow = false)
        {
            //Output element
            XElement graph = new XElement("UdmModel");

            // Example: a Name of C:\models\plant.mdl gives Graph_plant.xml; an empty Name gives
            // Graph_.xml.
            string fileName = Path.GetFileName(Name);
            fileName = fileName.Insert(0, "Graph_");
            fileName = Path.ChangeExtension(fileName, ".xml");

            string tempFolderName = Path.GetTempPath();
            string udmModelLogFile = Path.Combine(tempFolderName, fileName);

            graph.Add(new XComment(string.Format("Created: {0}", DateTime.Now)));
            graph.Add(new XComment(string.Format("This file: {0}", udmModelLogFile)));
            graph.Add(new XAttribute("Name", this.Name));
            graph.Add(new XAttribute("Blocks", this.Blocks.Count));
            graph.Add(new XAttribute("Edges", this.Lines.Count));

            //Blocks
            XElement blocksElement = new XElement("Blocks");
            blocksElement.Add(new XAttribute("Count", this.Blocks.Count));
            foreach (Block b in this.Blocks)
            {
                blocksElement.Add(new XElement("Block",
                    new XAttribute("Name", b.Name),
                    new XAttribute("Type", b.BlockType)
                    ));
            }
            graph.Add(blocksElement);

            //Edges
            XElement edgesElement = new XElement("Edges");
            edgesElement.Add(new XAttribute("Count", this.Lines.Count));
            // One Edge is written per destination, so a line with two destinations gives two Edge
            // elements, while the Count attribute holds the number of lines.
            foreach (Line l in this.Lines)
            {
                foreach (Block dB in l.DestBlocks)
                {
                    edgesElement.Add(new XElement("Edge",
                        new XAttribute("From", l.SourceBlock.Name),
                        new XAttribute("To", dB.Name)
                        ));
                }
            }
            graph.Add(edgesElement);

            //Save to temp folder
            graph.Save(udmModelLogFile);

            //Show the saved file
            if (autoShow)
                System.Diagnostics.Process.Start(udmModelLogFile);

            return udmModelLogFile;
        }

        /// <summary>
        /// Returns a List of Input blocks.
        /// </summary>
        public List<Block> SortedBlocksGroup1
        {
            get
            {
                // Built again on every get, so each read returns a new list that follows the
                // current flags.
                return Blocks.Where(b => b.IsGroup1).ToList();
            }
        }

        /// <summary>
        /// Returns a List of Hidden blocks, 
        /// ordered by BlockComparer.
        /// </summary>
        public List<Block> SortedBlocksGroup2 { get; private set; }

        /// <summary>
        /// Returns a List of Output blocks.
        /// </summary>
        public List<Block> SortedBlocksGroup3
        {
            get
            {
                return Blocks.Where(b => b.IsGroup3).ToList();
            }
        }

        /// <summary>
        /// Finds the links that close loops in the graph and disconnects them.
        /// </summary>
        /// <returns>The disconnected links.</returns>
        public List<Line> SortStep1_FindAndDisconnectGraphLinks()
        {
            List<Line> graphLinks = FindLinks_Start();

            // These lines stay in Lines and on their blocks; only the flag changes until SortStep3
            // sets it back.
            graphLinks.ForEach(l => l.IsConnected = false);

            return graphLinks;
        }

        public void SortStep2_Sort()
        {
            // Except also drops repeated blocks, and the result replaces any blocks that
            // FindLinks_Start added to this list.
            SortedBlocksGroup2 = Blocks.
                Except(SortedBlocksGroup1).
                Except(SortedBlocksGroup3).
                ToList();

            // Sorts in place, so the order depends only on BlockComparer.Instance.
            SortedBlocksGroup2.Sort(BlockComparer.Instance);

            List<Block> sortedBlocks = SortedBlocksGroup1.Concat(
                                    SortedBlocksGroup2).Concat(
                                    SortedBlocksGroup3).ToList();
        }

        public void SortStep3_ReconnectedGraphLinks()
        {
            // Reconnects every line whose flag is false, not only the lines returned by SortStep1.
            Lines.
                Where(l => l.IsConnected == false).
                ToList().
                ForEach(l => l.IsConnected = true);
        }

        /// <summary>
        /// Starts a new walk from the first unvisited block and repeats until every block is
        /// visited; First throws on an empty Blocks list.
        /// </summary>
        public List<Line> FindLinks_Start()
        {
            //Set IsVisited on all objecs to false.
            this.Blocks.ForEach(b => b.IsVisited = false);
            Lines.ForEach(l => l.IsVisited = false);

            vertexStack = new Stack<Block>();
            linksFound = new List<Line>();

            int maxLoops = 1000;
            int loops = 1;

            Block b;
            bool condition;
            do
            {
                b = this.Blocks.First(i => !i.IsVisited);
                FindLinks_GotoNextVertex_Recursive(b);

                condition = this.Blocks.Any(x => x.IsVisited == false) && (loops < maxLoops);
            } while (condition);
            // The same line can be added once for each of its destinations that is on the stack,
            // so duplicates are removed here.
            linksFound = linksFound.Distinct().ToList();

            // When the loop limit is reached, unreached blocks are named in a warning and appended
            // to SortedBlocksGroup2.
            if (loops == maxLoops)
            {
                List<string> blocksUnknown = new List<string>();
                foreach (Block item in this.Blocks)
                {
                    if (item.IsVisited==false)
                    {
                        blocksUnknown.Add(item.Name);
                        SortedBlocksGroup2.Add(item);
                    }
                }
                string s = String.Join(", ",blocksUnknown);
                MessageBox.Show(string.Format("Block sorting may not be correct.  The following blocks could not be identified:\n{0}",s), "UDM", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }

            return linksFound;
        }

        /// <summary>
        /// Marks the vertex, pushes it, follows outgoing lines and then incoming lines, and pops
        /// it. Example: with L1 from A to B and L2 from B to A, starting at A visits B through L1.
        /// B's L2 points back to A, which is still on the stack, so L2 is cut. L1 and L2 are both
        /// visited by then, so the incoming loops skip them, and the result is [L2].
        /// </summary>
        private void FindLinks_GotoNextVertex_Recursive(Block vertex)
        {
            vertex.IsVisited = true;
            vertexStack.Push(vertex);
            PrintStack();

            //Visit vertex's outgoing edges first
            // This is regular traversal of out-nodes.
            //In Levelized Sorting for any node N, out-nodes are visit before in-nodes.
            foreach (Line linkItem in vertex.OutgoingLines)
            {
                if (linksFound.Contains(linkItem))
                    continue;

                if (linkItem.IsVisited)
                {
                    continue;
                }

                linkItem.IsVisited = true;

                // Each destination of a line is tested on its own, so one line can both be cut and
                // lead the walk onward.
                foreach (Block endVertex in linkItem.DestBlocks)
                {
                    //Is block present within the stack being created
                    if (vertexStack.Contains(endVertex))
                    {
                        // back edge found

                        //Backward link found.  Terminate it to resolve loop.
                        linksFound.Add(linkItem);
                        PrintStack();

                    }
                    else
                    {
                        FindLinks_GotoNextVertex_Recursive(endVertex);
                    }
                }
            }

            // Repeat the same thing for in-nodes.
            foreach (Line linkItem in vertex.IncomingLines)
            {
                if (linkItem.IsVisited) { 
                    continue;
                }

                linkItem.IsVisited = true;

                Block endVertex = linkItem.SourceBlock;

                if (endVertex.IsVisited)
                {
                    // back edge found
                    linksFound.Add(linkItem);

                    PrintStack();

                }
                else
                {
                    FindLinks_GotoNextVertex_Recursive(endVertex);

                }
            }
            // Popped only after both loops, so the stack always holds just the path leading to the
            // block being visited.
            vertexStack.Pop();
            PrintStack();

        }

        private void PrintStack()
        {
            // Reverse is needed because a Stack enumerates from the top, and the names are wanted
            // from the start block outward, as in A-->B-->C.
            string stackBlockNames = string.Join("-->", vertexStack.Reverse().Select(b=> b.Name).ToArray<string>());
        }


    }
}
