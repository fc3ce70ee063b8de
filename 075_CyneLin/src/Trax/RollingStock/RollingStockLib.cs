/*
 * Holds a rolling stock library as plain data: a RollingStockLib owns manufacturers, each
 * manufacturer owns models, and each model carries documentation entries, a fixed-size nameplate
 * of string triads and three lists of characteristics whose speed rows are string triads.
 * Manufacturer.Clone builds a new Model for each source model and calls Model.Clone, which copies
 * scalar fields and then hands the nameplate and characteristic lists to NamePlateClone and
 * CharacteristicsClone. DeleteModel empties a model's nested lists before removing it. Values are
 * stored as strings and flags, with no parsing or validation here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System.Windows.Forms;

namespace CyneLin.Trax.RollingStock
{
    // ListBox item class
    public class ListBoxItem
    {
        public int ModelIndexIntoRsl;
        public string Text;

        /// <summary>
        /// Returning Text means a list control that displays items through ToString shows Text for
        /// this item.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }

    // two strings
    public class StringPair
    {
        public string str1;
        public string str2;
    }

    // three strings
    public class StringTriad
    {
        public string str1;
        public string str2;
        public string str3;
    }

    // characteristics for motor, traction effort, braking effort
    public class Characteristics
    {
        public string name;
        public string variable;
        public string curveType;
        public string notes;
        public List<StringTriad> speedList = new List<StringTriad>(0);
        public bool locked;
    }

    // characteristics description (used at user interface level only)
    public class NamePlate
    {
        public StringTriad[] groupNameValueList;
        /// <summary>
        /// Records the slot count passed to the constructor, which is the length of
        /// groupNameValueList.
        /// </summary>
        public int m_PropCount;

        //  constructor

        public NamePlate(int PropCount)
        {
            groupNameValueList = new StringTriad[PropCount];

            // Each slot gets its own empty StringTriad, so NamePlateClone can assign the str
            // fields of every target slot without null checks.
            for (int i = 0; i < PropCount; i++)
                groupNameValueList[i] = new StringTriad();

            m_PropCount = PropCount;
        }
    }
    // motor characteristics
    public class MotorCharac
    {
        public List<Characteristics> characList = new List<Characteristics>(0);
    }

    // traction effort characteristics
    public class TractEffort
    {
        public List<Characteristics> characList = new List<Characteristics>(0);
    }

    // braking effort characteristics
    public class BrakingEffort
    {
        public List<Characteristics> characList = new List<Characteristics>(0);
    }
    // Rs model (eg SD50)
    public class Model
    {
        public string mfrName;
        public string mdlName;
        public string type;
        public int typeInt;
        public string brand;
        public string reference;
        public string link;
        public bool etapCreated;
        public string descr;
        public List<Documentation> docs = new List<Documentation>(0);
        public MotorCharac motorCharac = new MotorCharac();
        public TractEffort tractEffort = new TractEffort();
        public BrakingEffort brakingEffort = new BrakingEffort();
        public bool locked;
        public bool tractMotor;

        /// <summary>
        /// Every Model gets a 130-slot nameplate, so cloning one Model into another copies matching
        /// lengths in NamePlateClone.
        /// </summary>
        private const int namePlateSize = 130;
        public NamePlate namePlate = new NamePlate(namePlateSize);

        /// <summary>
        /// Overwrites this model with Mdl's data. Documentation entries, characteristics and speed
        /// rows become new objects, but nameplate triads already owned by this model are reused and
        /// overwritten in place.
        /// </summary>
        public void Clone(Model Mdl)
        {
            // models
            mfrName = Mdl.mfrName;
            mdlName = Mdl.mdlName;
            type = Mdl.type;
            typeInt = Mdl.typeInt;
            brand = Mdl.brand;
            reference = Mdl.reference;
            link = Mdl.link;
            etapCreated = Mdl.etapCreated;
            descr = Mdl.descr;
            locked = Mdl.locked;
            tractMotor = Mdl.tractMotor;


            // Clearing first means a repeated Clone replaces the documentation list instead of
            // appending to it.
            docs.Clear();
            // Copies every document entry of the source model. Only descr and fileType are carried
            // over into fresh Documentation objects.
            for (int j = 0; j < Mdl.docs.Count; j++)
            {
                Documentation doc = new Documentation();
                doc.descr = Mdl.docs[j].descr;
                doc.fileType = Mdl.docs[j].fileType;
                docs.Add(doc);                    
            }
            
            // Copies into the existing triads of this model's nameplate rather than swapping in
            // Mdl's array, so the two models never share nameplate objects.
            NamePlateClone(this.namePlate.groupNameValueList, Mdl.namePlate.groupNameValueList);
            CharacteristicsClone(motorCharac.characList, Mdl.motorCharac.characList);
            CharacteristicsClone(tractEffort.characList, Mdl.tractEffort.characList);
            CharacteristicsClone(brakingEffort.characList, Mdl.brakingEffort.characList);
        }

        /// <summary>
        /// Loops over the source length, so the target must have at least as many non-null slots.
        /// With two 130-slot nameplates, all 130 triads are copied; a shorter target throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void NamePlateClone( StringTriad[] ToGnvList,  StringTriad[] FromGnvList)
        {
            int nCount = FromGnvList.Count();
            for (int j = 0; j < nCount; j++)
            {
                ToGnvList[j].str1 = FromGnvList[j].str1;
                ToGnvList[j].str2 = FromGnvList[j].str2;
                ToGnvList[j].str3 = FromGnvList[j].str3;
            }            
        }
        // caracterizatics lists
        public void CharacteristicsClone(List<Characteristics> ToList, List<Characteristics> CharacList)
        {
            // Clearing first leaves ToList with exactly the source's count. For example, a source
            // with two characteristics holding 5 and 3 speed rows yields two new Characteristics
            // objects with 5 and 3 new triads, so edits to the copy leave the source unchanged.
            ToList.Clear();
            int nCount = CharacList.Count();
            for (int j = 0; j < nCount; j++)
            {
                Characteristics charac = new Characteristics();
                charac.name = CharacList[j].name;
                charac.variable = CharacList[j].variable;
                charac.curveType = CharacList[j].curveType;
                charac.notes = CharacList[j].notes;
                charac.locked = CharacList[j].locked;

                charac.speedList.Clear();
                int speedListCount = CharacList[j].speedList.Count();
                for (int i = 0; i < speedListCount; i++)
                {
                    StringTriad triad = new StringTriad();
                    triad.str1 = CharacList[j].speedList[i].str1;
                    triad.str2 = CharacList[j].speedList[i].str2;
                    triad.str3 = CharacList[j].speedList[i].str3;
                    // Inserting at i while i equals the current count appends, keeping the source
                    // row order. The same holds for the insert at j below.
                    charac.speedList.Insert(i, triad);
                }
                ToList.Insert(j, charac);
            }
        }
        
    }  // end model
    // manufacturer class
    public class Manufacturer
    {
        public string name;
        public string reference;
        public string link;
        public bool etapCreated;
        public bool locked;

        public List<Model> mdls = new List<Model>(0);

        /// <summary>
        /// Replaces this manufacturer's models with copies made by Model.Clone. A source holding 3
        /// models yields 3 fresh Model objects, each with its own 130-slot nameplate.
        /// </summary>
        public void Clone(Manufacturer FromMfr)
        {
            name = FromMfr.name;
            reference = FromMfr.reference;
            link = FromMfr.link;
            etapCreated = FromMfr.etapCreated;
            locked = FromMfr.locked;

            mdls.Clear();

            int n = FromMfr.mdls.Count();
            for (int i = 0; i < n; i++)
            {
                Model mdl = new Model();
                mdl.Clone(FromMfr.mdls[i]);

                // Inserting at i while i equals the current count appends, so models keep the
                // source order.
                mdls.Insert(i, mdl);
            }
        }
        /// <summary>
        /// Index must lie in 0 to Count-1. Otherwise mdls[Index] throws ArgumentOutOfRangeException
        /// before anything is changed.
        /// </summary>
        public void DeleteModel(int Index)
        {
            Model mdl = mdls[Index];
            // After this, the model's nameplate array is null, so this Model object can no longer
            // serve as a Clone source: NamePlateClone would throw on the null array.
            mdl.namePlate.groupNameValueList = null;

            int count = mdl.motorCharac.characList.Count();
            for (int i = 0; i < count; i++)
            {
                // Each characteristic's speed rows are cleared before the list itself, so any
                // other reference to these Characteristics objects also sees empty speed lists.
                mdl.motorCharac.characList[i].speedList.Clear();
            }
            mdl.motorCharac.characList.Clear();

            count = mdl.tractEffort.characList.Count();
            for (int i = 0; i < count; i++)
            {
                mdl.tractEffort.characList[i].speedList.Clear();
            }
            mdl.tractEffort.characList.Clear();

            count = mdl.brakingEffort.characList.Count();
            for (int i = 0; i < count; i++)
            {
                mdl.brakingEffort.characList[i].speedList.Clear();
            }
            mdl.brakingEffort.characList.Clear();

            // Removal happens last, after the nested lists are emptied, and shifts later models
            // down by one index.
            mdls.RemoveAt(Index);
        }


    } // end manufaturer

    // Rolling stock library class
    public class RollingStockLib
    {
        private bool m_AC;
        private bool m_Ansi;
        /// <summary>
        /// The selections are plain strings. This class does not check them against the names in
        /// mfrs.
        /// </summary>
        private string m_SelectedMfr;
        private string m_SelectedMdl;

        public bool AC
        {
            get { return m_AC; }
            set { m_AC = value; }
        }

        public bool ansi
        {
            get { return m_Ansi; }
            set { m_Ansi = value; }
        }

        public string SelectedMfr
        {
            get { return m_SelectedMfr; }
            set { m_SelectedMfr = value; }
        }

        public string SelectedMdl
        {
            get { return m_SelectedMdl; }
            set { m_SelectedMdl = value; }
        }

        /// <summary>
        /// Root of the library data. It starts empty, and each Manufacturer in it owns its models.
        /// </summary>
        public List<Manufacturer> mfrs = new List<Manufacturer>(0);
    }  // end RollingStockLib

}
