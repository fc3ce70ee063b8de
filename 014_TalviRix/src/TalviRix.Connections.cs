/*
 * Holds the connection records read from CONNECT elements and turns them into an undirected
 * adjacency map from each element ID to the IDs it is joined to. The same pass records each ID's
 * element type text. The map is built lazily, on the first call to GetConnectionDictionary with a
 * non-empty list, and then cached. GetElementTypeDictionary therefore stays empty until that call
 * has run, and later changes to ConnectList are not reflected.
 */
using System.Collections.Generic;

namespace TalviRix
{
    public class Connections
    {
        private System.Collections.Generic.HashSet<Connect> connectList;
        private System.Collections.Generic.Dictionary<long, System.Collections.Generic.HashSet<long>> ConnectionDictionary;
        /// <summary>
        /// Keys are IDs as decimal text; the first element name seen for an ID is kept.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> ElementTypeDictionary;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CONNECT")]
        public System.Collections.Generic.HashSet<Connect> ConnectList
        {
            get
            {
                return this.connectList;
            }
            set
            {
                this.connectList = value;
            }
        }

        public Connections()
        {
            this.connectList = new HashSet<Connect>();
            this.ConnectionDictionary = new Dictionary<long, System.Collections.Generic.HashSet<long>>();
            this.ElementTypeDictionary = new Dictionary<string, string>();
        }
        public Dictionary<string, string> GetElementTypeDictionary()
        {
            return this.ElementTypeDictionary;
        }


        public Dictionary<long, System.Collections.Generic.HashSet<long>> GetConnectionDictionary()
        { 
            // An empty list leaves the cache unbuilt, so a later call made after the list is
            // filled will still build it.
            if (this.ConnectList.Count == 0)
            {
                return this.ConnectionDictionary;
            }
            // Any content means the map was already built, so it is returned as is. Callers share
            // this same instance and can change it.
            if (this.ConnectionDictionary.Count > 0)
            {
                return this.ConnectionDictionary;
            }
            // Each connection adds the link in both directions, and the three branches differ only
            // in which endpoint already has a set. Example: 1-2 then 2-3 gives 1:{2}, 2:{1,3},
            // 3:{2}.
            foreach (TalviRix.Connect c in this.connectList)
            {
                if (this.ConnectionDictionary.ContainsKey(c.FromIID))
                {

                    // HashSet ignores a neighbour that is already present, so a repeated link
                    // leaves one entry.
                    this.ConnectionDictionary[c.FromIID].Add(c.ToIID);
                    if (this.ConnectionDictionary.ContainsKey(c.ToIID))
                    {
                        this.ConnectionDictionary[c.ToIID].Add(c.FromIID);
                    }
                    else
                    {
                        var temp = new HashSet<long>();
                        temp.Add(c.FromIID);
                        this.ConnectionDictionary.Add(c.ToIID, temp);
                    }
                    if(!ElementTypeDictionary.ContainsKey(c.FromIID.ToString()))
                    {
                        ElementTypeDictionary.Add(c.FromIID.ToString(), c.FromElement);
                    }
                    if (!ElementTypeDictionary.ContainsKey(c.ToIID.ToString()))
                    {
                        ElementTypeDictionary.Add(c.ToIID.ToString(), c.ToElement);
                    }

                }
                else if (this.ConnectionDictionary.ContainsKey(c.ToIID))
                {
                    this.ConnectionDictionary[c.ToIID].Add(c.FromIID);
                    if (this.ConnectionDictionary.ContainsKey(c.FromIID))
                    {
                        this.ConnectionDictionary[c.FromIID].Add(c.ToIID);
                    }
                    else
                    {
                        var temp = new HashSet<long>();
                        temp.Add(c.ToIID);
                        this.ConnectionDictionary.Add(c.FromIID, temp);
                    }
                    if (!ElementTypeDictionary.ContainsKey(c.FromIID.ToString()))
                    {
                        ElementTypeDictionary.Add(c.FromIID.ToString(), c.FromElement);
                    }
                    if (!ElementTypeDictionary.ContainsKey(c.ToIID.ToString()))
                    {
                        ElementTypeDictionary.Add(c.ToIID.ToString(), c.ToElement);
                    }
                }
                else
                {
                    // Neither endpoint has been seen yet, so each gets a new set holding the
                    // other.
                    var x = new HashSet<long>();
                    var y = new HashSet<long>();
                    x.Add(c.ToIID);
                    this.ConnectionDictionary.Add(c.FromIID, x);
                    y.Add(c.FromIID);
                    this.ConnectionDictionary.Add(c.ToIID,y);
                    
                    if (!ElementTypeDictionary.ContainsKey(c.FromIID.ToString()))
                    {
                        ElementTypeDictionary.Add(c.FromIID.ToString(), c.FromElement);
                    }
                    if (!ElementTypeDictionary.ContainsKey(c.ToIID.ToString()))
                    {
                        ElementTypeDictionary.Add(c.ToIID.ToString(), c.ToElement);
                    }
                }
                
            }
            return this.ConnectionDictionary;
        }
    }
}
