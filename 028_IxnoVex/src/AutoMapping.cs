using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;
using System.Collections.Specialized;

namespace IxnoVex
{
    public class AutoMapping : AutoMappingFunc, IAutoMapping
    {
        public AutoMapping()
        {
            EtapLibData = new NORRITIXData();
        }
        /// <summary>
        /// ezFuse becomes protDev, the primary device the mapping applies to.
        /// </summary>
        public AutoMapping(IDevice ezFuse, NORRITIXData etapData)
        {
            EtapLibData = etapData;
            protDev = ezFuse;
        }
        /// <summary>
        /// set primary device i.e. => ezMCC
        /// </summary>
        public IDevice protDev { set; get; }
        /// <summary>
        /// library data characteristics
        /// </summary>
        public NORRITIXData EtapLibData { get; set; }
        public NORRITIXData NorritixLibData { get { return EtapLibData; } set { EtapLibData = value; } }

#region Public methods

        public T DeepClone<T>(T obj)
        {
            using (var ms = new MemoryStream())
            {
                // Keeps object references so shared or cyclic members survive the round trip; T
                // must be serialisable by DataContractSerializer.
                var serializer = new DataContractSerializer(typeof(T), null, int.MaxValue, false, true, null);
                serializer.WriteObject(ms, obj);
                ms.Position = 0;
                return (T)serializer.ReadObject(ms);
            }
        }
#endregion Public methods

        public List<float> StringCollectionToFloatList(StringCollection collection)
        {
            List<float> lFlt = new List<float>();
            float temp;
            foreach (var str in collection)
            {
                temp = -1f;
                // An unparsed string becomes 0, since TryParse overwrites the -1 on failure.
                float.TryParse(str, out temp);
                lFlt.Add(temp);
            }
            return lFlt;
        }
        /// <summary>
        /// Once Mapped this method will take a value and map it
        /// from EZ => ETAP, returning the numeric value in the list
        /// closest to the target value.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="targetvalue"></param>
        /// <returns></returns>
        public string FindClosestValueInList(List<string> list, string targetvalue)
        {
            // Unparseable entries become 0 and take part in the search as real candidates.
            List<float> floatList = StringListToFloatList(list);
            float contampf = -1f;
            float.TryParse(targetvalue, out contampf);
            // An empty list yields an empty string; an
            // unparsed target counts as 0.
            var nearest = floatList
                    .Select(n => new
                    {
                        n,
                        distance = Math.Abs(n - contampf)
                    })
                    .OrderBy(p => p.distance)
                    .FirstOrDefault()?.n;
            return nearest.ToString();
        }
        /// <summary>
        /// Converts a list of strings into a list of
        /// Floats where there is possibilities of Fault or Division by Zero ect.
        /// </summary>
        /// <param name="lists"></param>
        /// <returns></returns>
        public List<float> StringListToFloatList(List<string> lists)
        {
            List<float> aVal = new List<float>();
            float temp;
            foreach (var val in lists)
            {
                temp = -1f;
                // Failed parses give 0, not -1, and no flag is raised here, unlike the
                // two-argument overload.
                float.TryParse(val, out temp);
                aVal.Add(temp);
            }

            return aVal;
        }
    }
}
