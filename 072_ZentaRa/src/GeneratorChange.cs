/*
 * Turns a database row describing a generator change into an object whose generator fields can be
 * read and written as properties. The base constructor takes the row, then the inherited Content
 * is parsed into a GeneratorProperyData held in GeneratorData. Every property goes through
 * IsValid: when GeneratorData is null, getters return a fixed default and setters do nothing.
 * GetElementGeneratorChange is the lookup path: it builds a select command for an element id,
 * loads a table, wraps each row and returns the first. The array properties copy between fresh
 * arrays and the numbered fields, 30 per curve and 10 for fuel costs.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using TalvaNor;

namespace ZentaRa
{
    /// <summary>
    /// A ProjectChange whose Content carries generator data, exposed as scalar and array
    /// properties. Values live in GeneratorData, so reads and writes go to that parsed object and
    /// not to the DataRow.
    /// </summary>
    public class GeneratorChange : ProjectChange
    {
        /// <summary>
        /// Parsed generator values for this change. It is written only by the constructor's out
        /// parameter, and every property checks it through IsValid before use.
        /// </summary>
        private GeneratorProperyData GeneratorData;

        /// <summary>
        /// The base constructor runs first with the same row, and only then is this.Content read.
        /// GetContent has to come second so it parses what the base initialisation left in Content.
        /// Whatever it writes through the out parameter, including null, becomes GeneratorData.
        /// </summary>
        public GeneratorChange(DataRow Data) : base(Data)
        {
            GeneratorProperyData.GetContent(this.Content,out this.GeneratorData);
        }

        /// <summary>
        /// Returns null, not an empty list, when dt is null. For a table with rows it returns one
        /// GeneratorChange per row, in table row order. A table with zero rows gives an empty list,
        /// and callers must handle both the null and the empty case.
        /// </summary>
        private static List<GeneratorChange> DataTableToProjectChangeList(DataTable dt)
        {

            List<GeneratorChange> S = null;
            if (dt != null)
            {
                S = new List<GeneratorChange>();
                foreach (DataRow dr in dt.Rows)
                {
                    S.Add(new GeneratorChange(dr));
                }
            }
            return S;
        }
        /// <summary>
        /// Returns the first matching change or null, never a list. Null comes back when cs is
        /// null, when the table conversion yields null, or when no rows match. With three rows, all
        /// three are built but only S[0] is returned, so the result depends on the order rows come
        /// back from the query.
        /// </summary>
        public static GeneratorChange GetElementGeneratorChange(ConnectionStringSettings cs, string elementId)
        {
            List<GeneratorChange> S = null;
            if (cs != null)
            {
                // The query text comes from a static on ProjectChange keyed by elementId; this
                // class adds no filtering of its own.
                string selectCmd = ProjectChange.GetSelectGeneratorSQL(elementId);
                // A null table here passes into DataTableToProjectChangeList, which turns it into
                // a null list that is handled just below.
                DataTable dt = DataConsistencyAccess.GetDataTable(cs, selectCmd);
                S = DataTableToProjectChangeList(dt);
                // S is null only when dt was null, because the helper returns an empty list for a
                // table without rows.
                if (S == null)
                {
                    return null;
                }
                if (S.Count == 0)
                {
                    return null;
                }
                else
                {
                    // Only the first row is used. Any further rows are wrapped and then dropped
                    // when S goes out of scope.
                    return S[0];
                }
            }
            return null;
        }
        /// <summary>
        /// The sole guard for all properties: false when parsing left no GeneratorData. No
        /// individual field values are checked.
        /// </summary>
        private bool IsValid()
        {
            if (this.GeneratorData == null)
            { 
                return false; 
            }
            return true;
        }
        /// <summary>
        /// Read as -1 when there is no generator data, which differs from the 0 returned by
        /// CurveType and Profile. Callers can use -1 to tell "no data" apart from a stored zero.
        /// Writes are ignored in that state, with no error.
        /// </summary>
        public int ModelType
        {
            get
            {
                if (!IsValid())
                {
                    return -1;
                }
                return GeneratorData.ModelType;
            }
            set
            {
                if (IsValid())
                {
                    this.GeneratorData.ModelType = value;
                }
            }
        }
        /// <summary>
        /// When there is no generator data this reads 0.0F and writes are dropped silently. A
        /// stored 0 and a missing record look the same from outside. MaxMW, InitCost, C0 to C3, K,
        /// MidPtMW and Weight below follow this same pattern.
        /// </summary>
        public float MinMW
        {
            get
            {
                if (!IsValid())
                {
                    return 0.0F;
                }
                return this.GeneratorData.MinMW;
            }
            set
            {
                if (IsValid())
                {
                    this.GeneratorData.MinMW = value;
                }
            }
        }
        /// <summary>
        /// Same guard as MinMW. Nothing here checks MaxMW against MinMW, so any pair can be stored.
        /// </summary>
        public float MaxMW
        {
            get
            {
                if (!IsValid())
                {
                    return 0.0F;
                }
                return this.GeneratorData.MaxMW;
            }
            set
            {
                if (IsValid())
                {
                    this.GeneratorData.MaxMW = value;
                }
            }
        }
        /// <summary>
        /// Passes through to GeneratorData.InitCost. It reads 0.0F and ignores writes when IsValid
        /// is false.
        /// </summary>
        public float InitCost
        {
            get
            {
                if (!IsValid())
                {
                    return 0.0F;
                }
                return this.GeneratorData.InitCost;
            }
            set
            {
                if (IsValid())
                {
                    this.GeneratorData.InitCost = value;
                }
            }
        }
        /// <summary>
        /// C0 through C3 are four separate fields with the same guard. Each is read and written on
        /// its own, and nothing combines them in this class.
        /// </summary>
        public float C0
        {
            get
            {
                if (!IsValid())
                {
                    return 0.0F;
                }
                return this.GeneratorData.C0;
            }
            set
            {
                if (IsValid())
                {
                    this.GeneratorData.C0 = value;
                }
            }
        }
        /// <summary>
        /// Passes through to C1, with the same default of 0.0F and the same silent drop of writes
        /// when there is no data.
        /// </summary>
        public float C1
        {
            get
            {
                if (!IsValid())
                {
                    return 0.0F;
                }
                return this.GeneratorData.C1;
            }
            set
            {
                if (IsValid())
                {
                    this.GeneratorData.C1 = value;
                }
            }
        }
        /// <summary>
        /// Passes through to C2 under the same rules as C0 and C1.
        /// </summary>
        public float C2
        {
            get
            {
                if (!IsValid())
                {
                    return 0.0F;
                }
                return this.GeneratorData.C2;
            }
            set
            {
                if (IsValid())
                {
                    this.GeneratorData.C2 = value;
                }
            }
        }
        /// <summary>
        /// Passes through to C3, the last of the four coefficient fields, under the same rules.
        /// </summary>
        public float C3
        {
            get
            {
                if (!IsValid())
                {
                    return 0.0F;
                }
                return this.GeneratorData.C3;
            }
            set
            {
                if (IsValid())
                {
                    this.GeneratorData.C3 = value;
                }
            }
        }
        /// <summary>
        /// Passes through to GeneratorData.K. It reads 0.0F and writes do nothing when there is no
        /// data.
        /// </summary>
        public float K
        {
            get
            {
                if (!IsValid())
                {
                    return 0.0F;
                }
                return this.GeneratorData.K;
            }
            set
            {
                if (IsValid())
                {
                    this.GeneratorData.K = value;
                }
            }
        }
        /// <summary>
        /// Passes through to MidPtMW. No relation to MinMW or MaxMW is enforced here.
        /// </summary>
        public float MidPtMW
        {
            get
            {
                if (!IsValid())
                {
                    return 0.0F;
                }
                return this.GeneratorData.MidPtMW;
            }
            set
            {
                if (IsValid())
                {
                    this.GeneratorData.MidPtMW = value;
                }
            }
        }
        /// <summary>
        /// Passes through to Weight. It reads 0.0F and drops writes when IsValid is false.
        /// </summary>
        public float Weight
        {
            get
            {
                if (!IsValid())
                {
                    return 0.0F;
                }
                return this.GeneratorData.Weight;
            }
            set
            {
                if (IsValid())
                {
                    this.GeneratorData.Weight = value;
                }
            }
        }
        /// <summary>
        /// Maps index i of the array to field LMWi, for i from 0 to 29. Each get allocates a new
        /// array, so changing an element of the returned array does not change the data. For
        /// example, after var a = g.LMW; a[3] = 5, g.LMW[3] still holds the old value until g.LMW =
        /// a is assigned.
        /// </summary>
        public float[] LMW
        {
            get
            {
                float[] V = new float[30];
                for (int Index = 0; Index < 30; ++Index)
                {
                    V[Index] = 0.0F;
                }
                // Without generator data the caller still gets a 30-element array, all zeros,
                // rather than null.
                if (IsValid())
                {
                    V[0] = this.GeneratorData.LMW0;
                    V[1] = this.GeneratorData.LMW1;
                    V[2] = this.GeneratorData.LMW2;
                    V[3] = this.GeneratorData.LMW3;
                    V[4] = this.GeneratorData.LMW4;
                    V[5] = this.GeneratorData.LMW5;
                    V[6] = this.GeneratorData.LMW6;
                    V[7] = this.GeneratorData.LMW7;
                    V[8] = this.GeneratorData.LMW8;
                    V[9] = this.GeneratorData.LMW9;
                    V[10] = this.GeneratorData.LMW10;
                    V[11] = this.GeneratorData.LMW11;
                    V[12] = this.GeneratorData.LMW12;
                    V[13] = this.GeneratorData.LMW13;
                    V[14] = this.GeneratorData.LMW14;
                    V[15] = this.GeneratorData.LMW15;
                    V[16] = this.GeneratorData.LMW16;
                    V[17] = this.GeneratorData.LMW17;
                    V[18] = this.GeneratorData.LMW18;
                    V[19] = this.GeneratorData.LMW19;
                    V[20] = this.GeneratorData.LMW20;
                    V[21] = this.GeneratorData.LMW21;
                    V[22] = this.GeneratorData.LMW22;
                    V[23] = this.GeneratorData.LMW23;
                    V[24] = this.GeneratorData.LMW24;
                    V[25] = this.GeneratorData.LMW25;
                    V[26] = this.GeneratorData.LMW26;
                    V[27] = this.GeneratorData.LMW27;
                    V[28] = this.GeneratorData.LMW28;
                    V[29] = this.GeneratorData.LMW29;
                }
                return V;
            }
            // Reads value[0] through value[29] only when data exists. A shorter array then throws
            // IndexOutOfRangeException after the earlier fields are already written. Extra
            // elements are ignored. A null array throws only when IsValid is true, because
            // otherwise value is never touched.
            set
            {
                if (IsValid())
                {
                    this.GeneratorData.LMW0 = value[0];
                    this.GeneratorData.LMW1 = value[1];
                    this.GeneratorData.LMW2 = value[2];
                    this.GeneratorData.LMW3 = value[3];
                    this.GeneratorData.LMW4 = value[4];
                    this.GeneratorData.LMW5 = value[5];
                    this.GeneratorData.LMW6 = value[6];
                    this.GeneratorData.LMW7 = value[7];
                    this.GeneratorData.LMW8 = value[8];
                    this.GeneratorData.LMW9 = value[9];
                    this.GeneratorData.LMW10 = value[10];
                    this.GeneratorData.LMW11 = value[11];
                    this.GeneratorData.LMW12 = value[12];
                    this.GeneratorData.LMW13 = value[13];
                    this.GeneratorData.LMW14 = value[14];
                    this.GeneratorData.LMW15 = value[15];
                    this.GeneratorData.LMW16 = value[16];
                    this.GeneratorData.LMW17 = value[17];
                    this.GeneratorData.LMW18 = value[18];
                    this.GeneratorData.LMW19 = value[19];
                    this.GeneratorData.LMW20 = value[20];
                    this.GeneratorData.LMW21 = value[21];
                    this.GeneratorData.LMW22 = value[22];
                    this.GeneratorData.LMW23 = value[23];
                    this.GeneratorData.LMW24 = value[24];
                    this.GeneratorData.LMW25 = value[25];
                    this.GeneratorData.LMW26 = value[26];
                    this.GeneratorData.LMW27 = value[27];
                    this.GeneratorData.LMW28 = value[28];
                    this.GeneratorData.LMW29 = value[29];
                }
            }
        }
        /// <summary>
        /// Maps array index i to field LCosti, for i from 0 to 29, and is a copy on each read like
        /// LMW. Index i here pairs with index i of LMW and LCostIncr only by position; nothing in
        /// this class checks that they agree.
        /// </summary>
        public float[] LCost
        {
            get
            {
                float[] V = new float[30];
                for (int Index = 0; Index < 30; ++Index)
                {
                    V[Index] = 0.0F;
                }
                // When IsValid is false the 30 zero entries set above are returned unchanged.
                if (IsValid())
                {
                    V[0] = this.GeneratorData.LCost0;
                    V[1] = this.GeneratorData.LCost1;
                    V[2] = this.GeneratorData.LCost2;
                    V[3] = this.GeneratorData.LCost3;
                    V[4] = this.GeneratorData.LCost4;
                    V[5] = this.GeneratorData.LCost5;
                    V[6] = this.GeneratorData.LCost6;
                    V[7] = this.GeneratorData.LCost7;
                    V[8] = this.GeneratorData.LCost8;
                    V[9] = this.GeneratorData.LCost9;
                    V[10] = this.GeneratorData.LCost10;
                    V[11] = this.GeneratorData.LCost11;
                    V[12] = this.GeneratorData.LCost12;
                    V[13] = this.GeneratorData.LCost13;
                    V[14] = this.GeneratorData.LCost14;
                    V[15] = this.GeneratorData.LCost15;
                    V[16] = this.GeneratorData.LCost16;
                    V[17] = this.GeneratorData.LCost17;
                    V[18] = this.GeneratorData.LCost18;
                    V[19] = this.GeneratorData.LCost19;
                    V[20] = this.GeneratorData.LCost20;
                    V[21] = this.GeneratorData.LCost21;
                    V[22] = this.GeneratorData.LCost22;
                    V[23] = this.GeneratorData.LCost23;
                    V[24] = this.GeneratorData.LCost24;
                    V[25] = this.GeneratorData.LCost25;
                    V[26] = this.GeneratorData.LCost26;
                    V[27] = this.GeneratorData.LCost27;
                    V[28] = this.GeneratorData.LCost28;
                    V[29] = this.GeneratorData.LCost29;
                }
                return V;
            }
            // Needs at least 30 elements whenever data exists. Fields are assigned in index order,
            // so an exception partway through leaves the lower fields updated and the upper ones
            // unchanged.
            set
            {
                if (IsValid())
                {
                    this.GeneratorData.LCost0 = value[0];
                    this.GeneratorData.LCost1 = value[1];
                    this.GeneratorData.LCost2 = value[2];
                    this.GeneratorData.LCost3 = value[3];
                    this.GeneratorData.LCost4 = value[4];
                    this.GeneratorData.LCost5 = value[5];
                    this.GeneratorData.LCost6 = value[6];
                    this.GeneratorData.LCost7 = value[7];
                    this.GeneratorData.LCost8 = value[8];
                    this.GeneratorData.LCost9 = value[9];
                    this.GeneratorData.LCost10 = value[10];
                    this.GeneratorData.LCost11 = value[11];
                    this.GeneratorData.LCost12 = value[12];
                    this.GeneratorData.LCost13 = value[13];
                    this.GeneratorData.LCost14 = value[14];
                    this.GeneratorData.LCost15 = value[15];
                    this.GeneratorData.LCost16 = value[16];
                    this.GeneratorData.LCost17 = value[17];
                    this.GeneratorData.LCost18 = value[18];
                    this.GeneratorData.LCost19 = value[19];
                    this.GeneratorData.LCost20 = value[20];
                    this.GeneratorData.LCost21 = value[21];
                    this.GeneratorData.LCost22 = value[22];
                    this.GeneratorData.LCost23 = value[23];
                    this.GeneratorData.LCost24 = value[24];
                    this.GeneratorData.LCost25 = value[25];
                    this.GeneratorData.LCost26 = value[26];
                    this.GeneratorData.LCost27 = value[27];
                    this.GeneratorData.LCost28 = value[28];
                    this.GeneratorData.LCost29 = value[29];
                }
            }
        }
        /// <summary>
        /// A 10-slot array mapped to FuelCost0 through FuelCost9. The read is a fresh copy and
        /// defaults to ten zeros when there is no data.
        /// </summary>
        public float[] FuelCost
        {
            get
            {
                float[] V = new float[10];
                for (int Index = 0; Index < 10; ++Index)
                {
                    V[Index] = 0.0F;
                }
                if (IsValid())
                {
                    V[0] = this.GeneratorData.FuelCost0;
                    V[1] = this.GeneratorData.FuelCost1;
                    V[2] = this.GeneratorData.FuelCost2;
                    V[3] = this.GeneratorData.FuelCost3;
                    V[4] = this.GeneratorData.FuelCost4;
                    V[5] = this.GeneratorData.FuelCost5;
                    V[6] = this.GeneratorData.FuelCost6;
                    V[7] = this.GeneratorData.FuelCost7;
                    V[8] = this.GeneratorData.FuelCost8;
                    V[9] = this.GeneratorData.FuelCost9;
                }
                return V;
            }
            // Uses only value[0] through value[9]; elements past index 9 are ignored. Any array
            // shorter than 10 throws once data is present.
            set
            {
                if (IsValid())
                {
                    this.GeneratorData.FuelCost0 = value[0];
                    this.GeneratorData.FuelCost1 = value[1];
                    this.GeneratorData.FuelCost2 = value[2];
                    this.GeneratorData.FuelCost3 = value[3];
                    this.GeneratorData.FuelCost4 = value[4];
                    this.GeneratorData.FuelCost5 = value[5];
                    this.GeneratorData.FuelCost6 = value[6];
                    this.GeneratorData.FuelCost7 = value[7];
                    this.GeneratorData.FuelCost8 = value[8];
                    this.GeneratorData.FuelCost9 = value[9];
                }
            }
        }
        /// <summary>
        /// Reads 0 rather than -1 when there is no generator data, so a missing record cannot be
        /// told apart from a stored type 0. Compare ModelType. Writes are dropped in that state.
        /// </summary>
        public int CurveType
        {
            get
            {
                if (!IsValid())
                {
                    return 0;
                }
                return GeneratorData.CurveType;
            }
            set
            {
                if (IsValid())
                {
                    this.GeneratorData.CurveType = value;
                }
            }
        }
        /// <summary>
        /// Passes through to Profile. It reads 0 and ignores writes when IsValid is false.
        /// </summary>
        public int Profile
        {
            get
            {
                if (!IsValid())
                {
                    return 0;
                }
                return this.GeneratorData.Profile;
            }
            set
            {
                if (IsValid())
                {
                    this.GeneratorData.Profile = value;
                }
            }
        }
        /// <summary>
        /// The third 30-slot curve, mapping index i to LCostIncri. It follows the same copy-on-read
        /// rule as LMW and LCost, with zeros when there is no data.
        /// </summary>
        public float[] LCostIncr
        {
            get
            {
                float[] V = new float[30];
                for (int Index = 0; Index < 30; ++Index)
                {
                    V[Index] = 0.0F;
                }
                if (IsValid())
                {
                    V[0] = this.GeneratorData.LCostIncr0;
                    V[1] = this.GeneratorData.LCostIncr1;
                    V[2] = this.GeneratorData.LCostIncr2;
                    V[3] = this.GeneratorData.LCostIncr3;
                    V[4] = this.GeneratorData.LCostIncr4;
                    V[5] = this.GeneratorData.LCostIncr5;
                    V[6] = this.GeneratorData.LCostIncr6;
                    V[7] = this.GeneratorData.LCostIncr7;
                    V[8] = this.GeneratorData.LCostIncr8;
                    V[9] = this.GeneratorData.LCostIncr9;
                    V[10] = this.GeneratorData.LCostIncr10;
                    V[11] = this.GeneratorData.LCostIncr11;
                    V[12] = this.GeneratorData.LCostIncr12;
                    V[13] = this.GeneratorData.LCostIncr13;
                    V[14] = this.GeneratorData.LCostIncr14;
                    V[15] = this.GeneratorData.LCostIncr15;
                    V[16] = this.GeneratorData.LCostIncr16;
                    V[17] = this.GeneratorData.LCostIncr17;
                    V[18] = this.GeneratorData.LCostIncr18;
                    V[19] = this.GeneratorData.LCostIncr19;
                    V[20] = this.GeneratorData.LCostIncr20;
                    V[21] = this.GeneratorData.LCostIncr21;
                    V[22] = this.GeneratorData.LCostIncr22;
                    V[23] = this.GeneratorData.LCostIncr23;
                    V[24] = this.GeneratorData.LCostIncr24;
                    V[25] = this.GeneratorData.LCostIncr25;
                    V[26] = this.GeneratorData.LCostIncr26;
                    V[27] = this.GeneratorData.LCostIncr27;
                    V[28] = this.GeneratorData.LCostIncr28;
                    V[29] = this.GeneratorData.LCostIncr29;
                }
                return V;
            }
            // Same contract as the other 30-slot setters. Value must have at least 30 elements
            // when data exists, and fields are written from index 0 upward, so a short array
            // leaves a partial update.
            set
            {
                if (IsValid())
                {
                    this.GeneratorData.LCostIncr0 = value[0];
                    this.GeneratorData.LCostIncr1 = value[1];
                    this.GeneratorData.LCostIncr2 = value[2];
                    this.GeneratorData.LCostIncr3 = value[3];
                    this.GeneratorData.LCostIncr4 = value[4];
                    this.GeneratorData.LCostIncr5 = value[5];
                    this.GeneratorData.LCostIncr6 = value[6];
                    this.GeneratorData.LCostIncr7 = value[7];
                    this.GeneratorData.LCostIncr8 = value[8];
                    this.GeneratorData.LCostIncr9 = value[9];
                    this.GeneratorData.LCostIncr10 = value[10];
                    this.GeneratorData.LCostIncr11 = value[11];
                    this.GeneratorData.LCostIncr12 = value[12];
                    this.GeneratorData.LCostIncr13 = value[13];
                    this.GeneratorData.LCostIncr14 = value[14];
                    this.GeneratorData.LCostIncr15 = value[15];
                    this.GeneratorData.LCostIncr16 = value[16];
                    this.GeneratorData.LCostIncr17 = value[17];
                    this.GeneratorData.LCostIncr18 = value[18];
                    this.GeneratorData.LCostIncr19 = value[19];
                    this.GeneratorData.LCostIncr20 = value[20];
                    this.GeneratorData.LCostIncr21 = value[21];
                    this.GeneratorData.LCostIncr22 = value[22];
                    this.GeneratorData.LCostIncr23 = value[23];
                    this.GeneratorData.LCostIncr24 = value[24];
                    this.GeneratorData.LCostIncr25 = value[25];
                    this.GeneratorData.LCostIncr26 = value[26];
                    this.GeneratorData.LCostIncr27 = value[27];
                    this.GeneratorData.LCostIncr28 = value[28];
                    this.GeneratorData.LCostIncr29 = value[29];
                }
            }
        }
    }
}
