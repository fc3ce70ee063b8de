/*
 * Maps a fuse record onto a library fuse selection by walking a chain of choice lists. A
 * lookup-table row matched on the fuse's manufacturer, type and style IDs supplies the target
 * manufacturer, model and kV. Each of these is accepted only if the library offers it for the
 * previous choice: manufacturers by standard and AC/DC, models by manufacturer, kV by model, speed
 * by kV, sizes by speed. kV falls back to the nearest offered value, speed and size take the first
 * offered entry, and the chosen size supplies the clearing and melting curve strings.
 */
using System;
using System.Linq;
using System.Collections.Specialized;

namespace IxnoVex
{
    public class FuseAutoMapping:AutoMapping
    {
        #region Constructors
        public FuseAutoMapping(): base()
        {
        }
        public FuseAutoMapping(EZFuse ezFuse, NORRITIXData etapData)
            : base(ezFuse, etapData)
        {
        }
        public EZFuse ezFuse
        {
            get
            {
                // The cast throws InvalidCastException if protDev holds a non-EZFuse object, and
                // yields null if protDev is null.
                return (EZFuse)protDev;
            }
        }
        #endregion

        #region Methods
        //m// maps the ezFuse data to the corresponding etap library data and sets the etapFuse class
        public void AutoMapping()
        {
            // A row matches only if all three IDs are equal, and the first such row wins. With no
            // match the fuse is left untouched.
            var c = Helper.FuseLibTable.FirstOrDefault(r => r.EzpMfr == ezFuse.S_Mfr_ID && r.EzpType == ezFuse.S_TYPE_ID && r.EzpStyle == ezFuse.S_STYLE_ID);
            if (c != null)
            {
                // Standard and AC/DC are set before the manufacturer lookup because the
                // manufacturer list is filtered by them.
                ezFuse.Acdc = "AC";
                ezFuse.Std = "ANSI";
                ezFuse.etFuse.ElectricalStandard = "0";
                var mfr = ManufacturerChoiceList(ezFuse.Std, ezFuse.Acdc).OfType<String>().ToList();

                // If the table's manufacturer is not offered, mapping stops here, but Acdc, Std
                // and ElectricalStandard keep the values just assigned.
                if (mfr.Contains(c.EtapMfr))
                {
                    ezFuse.etFuse.Manufacturer = c.EtapMfr;
                    mfr.Clear();

                    var ModelString = c.EtapModel;
                    var model = ModelChoiceList(c.EtapMfr).OfType<String>().ToList();

                    if(model.Contains(ModelString))
                    {
                        ezFuse.etFuse.Model = ModelString;

                        var KVCol = KVChoiceList(ModelString);
                        float volf = -1;
                        // float.TryParse writes 0 to volf on failure, so an unparseable table kV
                        // makes the fallback pick the offered value nearest 0.
                        float.TryParse(c.EtapKV, out volf);

                        if (KVCol.Contains(c.EtapKV))
                        {
                            ezFuse.etFuse.MaxkV = c.EtapKV;
                            ezFuse.etFuse.LibMaxkV = ezFuse.etFuse.MaxkV;
                        }
                        else
                        {
                            var convList = StringCollectionToFloatList(KVCol);
                            // For example, with offered values 0.6, 5.5 and 15 and a table kV of
                            // 13.8, the distances are 13.2, 8.3 and 1.2, so 15 is chosen. OrderBy
                            // is stable, so a tie keeps the earlier value. First throws if the
                            // model offers no kV values.
                            float KVMax = convList.Select(n => new { n, distance =  Math.Abs(n-volf)}).OrderBy(p => p.distance).First().n;
                            ezFuse.etFuse.MaxkV = KVMax.ToString();
                            ezFuse.etFuse.LibMaxkV = ezFuse.etFuse.MaxkV;
                        }

                        // Speed is the first entry offered for the chosen kV, or null if none is
                        // offered.
                        ezFuse.etFuse.Speed = SpeedChoiceList(ezFuse.etFuse.MaxkV).OfType<String>().ToList().FirstOrDefault();

                        var SizeCol = SizeChoiceList(ezFuse.etFuse.Speed);
                        var SizeNameCol = new StringCollection();
                        var ContAmpCol = new StringCollection();
                        var InterruptingCol = new StringCollection();

                        // The three collections are filled in the same order, so index i in each
                        // comes from the same size item.
                        foreach (DraleLix.CManagedLibAccFuseSizeData item in SizeCol)
                        {
                            SizeNameCol.Add(item.SizeNameStr);
                            ContAmpCol.Add(item.ContinueAmpStr);
                            InterruptingCol.Add(item.InterruptingkAStr);
                        }

                        // Taking index 0 from each list means the size name, continuous amps and
                        // interrupting kA all describe the first size.
                        ezFuse.etFuse.SizeID = SizeNameCol.OfType<String>().ToList().FirstOrDefault();
                        ezFuse.etFuse.Continuous = ContAmpCol.OfType<String>().ToList().FirstOrDefault();
                        ezFuse.etFuse.Interrupting = InterruptingCol.OfType<String>().ToList().FirstOrDefault();

                        // The size is found again by name to read its curve strings. If no size
                        // matches, TCCClg and TCCMel keep their previous values.
                        var TCCSize = SizeCol.OfType<DraleLix.CManagedLibAccFuseSizeData>().ToList().FirstOrDefault(r => r.SizeNameStr == ezFuse.etFuse.SizeID);
                        if (TCCSize != null)
                        {
                            ezFuse.TCCClg = TCCSize.TccClearingStr;
                            ezFuse.TCCMel = TCCSize.TccMeltingStr;
                        }
                    }
                }
            }
        }

        //m// reads etapLib data and gets the list of manufacturer compatible with standard and acdc     
        public StringCollection ManufacturerChoiceList(string std, string acdcstr)
        {
            var myCollection = new StringCollection();
            var stdenum = Helper.Standard_Dict.FindKeyFromValue(std);
            var acdcenum = Helper.ACDC_Dict.FindKeyFromValue(acdcstr);
            // The standard key is cast to DraleLix.Standard, while the AC/DC key is passed as
            // returned.
            var mfrList = EtapLibData.GetMfrFuse((DraleLix.Standard)stdenum, acdcenum);
            foreach (string item in mfrList)
            {
                myCollection.Add(item);
            }
            return myCollection;
        }

        //m// reads etapLib data and gets the list of model compatible with manufacturer
        public StringCollection ModelChoiceList(string mfr)
        {
            var myCollection = new StringCollection();
            var ModelList = EtapLibData.GetModelFuse(mfr);
            foreach (string item in ModelList)
            {
                myCollection.Add(item);
            }
            return myCollection;
        }

        //m// reads etapLib data and gets the list of maximum kV compatible with model
        public StringCollection KVChoiceList(string model)
        {
            var myCollection = new StringCollection();
            var KVList = EtapLibData.GetKVMaxFuse(model);
            foreach (string item in KVList)
            {
                myCollection.Add(item);
            }
            return myCollection;
        }

        //m// reads etapLib data and gets the speed compatible with maximum KV
        public StringCollection SpeedChoiceList(string kvmax)
        {
            // Unlike the methods above, this returns the library's collection directly instead of
            // copying it into a new one.
            var SpeedList = EtapLibData.GetSpeedFuse(kvmax);
            return SpeedList;
        }

        //m// reads etapLib data and gets the list sizes compatible with speed
        public DraleLix.CManagedLibAccFuseSizeDataCollection SizeChoiceList(string speed)
        {
            var SizeList = EtapLibData.GetSizeFuseList(speed);
            return SizeList;
        }

        #endregion
    }
}
