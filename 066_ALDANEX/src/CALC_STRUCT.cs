/*
 * Holds one set of 34 optional float quantities, each stored as a Nullable<Single> slot in a list
 * indexed by the private INDX enum, plus two 32-entry float arrays. Every quantity has three
 * members that touch only its own slot: an Is...Null test, a Set...Null that clears it, and a
 * float property whose setter stores a value and whose getter unwraps it. The constructor calls
 * Reset, which builds the list with one null per enum value and zeroes both arrays, so every slot
 * exists before any accessor runs. Callers must check or set a slot before reading it, because
 * reading an unset slot throws.
 */
using System;
using System.Collections.Generic;

namespace ALDANEX
{
    public class CALC_STRUCT 
    {
       /// <summary>
       /// Slot positions in myValue: each value is both the enum number and the list index, and MAX
       /// (34) is the number of slots Reset creates. The values run from 0 to 33 without gaps,
       /// which Reset's loop relies on, so inserting a name before MAX shifts every later slot. The
       /// accessors below are not in enum order (the adder slot is 28, after the C1 slots), so the
       /// index used inside each accessor decides the slot, not where the accessor sits.
       /// </summary>
       private enum INDX {
         i_IMP = 0 ,
         i_EXP = 1,
         i_XMWD=2,
         i_NMWD=3,
         i_FMWD=4,
         i_UMWD=5 ,
         i_ITOU = 6 ,
         i_ETOU = 7 ,
         i_XDEM = 8,
         i_ODEM = 9 ,
         i_FDEM = 10,
         i_DAY  = 11,
         i_IWHEEL=12,
         i_EWHEEL=13,
         i_MVAR =14 ,
         i_TARF =15,
         i_IPF  =16,
         i_EPF  =17,
         i_FUEL =18,
         i_INCR =19,
         i_IUD1 =20,
         i_EUD1 =21,
         i_UD2  =22,
         i_UD3  =23,
         i_C0P  =24,
         i_C0M  =25,
         i_C1P  =26,
         i_C1M  =27 ,
         i_ADDER=28,
         i_UVA1=29,
         i_UVA2=30,
         i_UVA3=31,
         i_UVA4=32,
         i_UVA5=33,
         MAX    =34 
      } ;
       /// <summary>
       /// Two separate 32-element arrays, indexed 0 through 31. In this class only Reset touches
       /// them, setting every entry back to 0.
       /// </summary>
       public float[] dailyCost = new float[32];
       public float[] dailyCost1 = new float[32]; 
       /// <summary>
       /// Backing store for all optional quantities, where a null entry means unset. Its length
       /// must stay MAX, since every accessor indexes it directly and an index past the end throws
       /// ArgumentOutOfRangeException.
       /// </summary>
       private List<Nullable<Single>> myValue = new List<Nullable<Single>>() ;
       public CALC_STRUCT()
       {
         Reset();
       }
       /// <summary>
       /// Returns the object to its constructor state. Clear empties the list, then one null is
       /// added per INDX value from i_IMP up to but not including MAX, giving 34 entries, so any
       /// value set earlier reads as null afterwards.
       /// </summary>
       public void Reset() {
        myValue.Clear();
        for (INDX i = INDX.i_IMP; i<INDX.MAX;i++)
        {
           Nullable<Single> n = new Nullable<Single>();
           n = new Nullable<Single>();
           myValue.Add(n);
         }
        // Zeroes every entry of both arrays; the bound of 32 matches their allocated length.
        for (int i = 0; i < 32; i++)
        {
            dailyCost[i] = 0;
            dailyCost1[i] = 0;
        }
    }
         /// <summary>
         /// True when slot i_IMP holds no value, as after construction, Reset or SetImpMWhNull. A
         /// stored 0 counts as a value and gives false.
         /// </summary>
         public bool IsImpMWhNull() {
           if( !myValue[(int)INDX.i_IMP].HasValue)
             return true ;
           return false;
         }
         /// <summary>
         /// Clears only slot i_IMP; other slots and the daily arrays are not touched.
         /// </summary>
         public void SetImpMWhNull() {
         myValue[(int)INDX.i_IMP] = null ;
         }
         /// <summary>
         /// Reading casts the nullable to float, which throws InvalidOperationException when the
         /// slot is null, so test IsImpMWhNull first. Assigning any float, including 0, marks the
         /// slot set. For example, after ImpMWh = 5, IsImpMWhNull() returns false and ImpMWh
         /// returns 5.
         /// </summary>
         public float ImpMWh {
         get {
           return (float)myValue[(int)INDX.i_IMP];
           }
         set {
           myValue[(int)INDX.i_IMP] = value;
         }
        }

         public bool IsExpMWhNull() {
           if( !myValue[(int)INDX.i_EXP].HasValue)
             return true ;
           return false;
         }
         public void SetExpMWhNull() {
         myValue[(int)INDX.i_EXP] = null ;
         }
         /// <summary>
         /// Slot 1 (i_EXP), same pattern as ImpMWh: the getter throws while IsExpMWhNull is true.
         /// </summary>
         public float ExpMWh {
         get {
           return (float)myValue[(int)INDX.i_EXP];
           }
         set {
           myValue[(int)INDX.i_EXP] = value;
         }
        }

         public bool IsMaxMWDNull() {
           if( !myValue[(int)INDX.i_XMWD].HasValue)
             return true ;
           return false;
         }
         public void SetMaxMWDNull() {
         myValue[(int)INDX.i_XMWD] = null ;
         }
         /// <summary>
         /// Slot 2 (i_XMWD); it stays unset until assigned, and reading it while unset throws.
         /// </summary>
         public float MaxMWD {
         get {
           return (float)myValue[(int)INDX.i_XMWD];
           }
         set {
           myValue[(int)INDX.i_XMWD] = value;
         }
        }

         public bool IsOnMWDNull() {
           if( !myValue[(int)INDX.i_NMWD].HasValue)
             return true ;
           return false;
         }
         public void SetOnMWDNull() {
         myValue[(int)INDX.i_NMWD] = null ;
         }
         /// <summary>
         /// Slot 3 (i_NMWD); SetOnMWDNull returns it to the unset state.
         /// </summary>
         public float OnMWD {
         get {
           return (float)myValue[(int)INDX.i_NMWD];
           }
         set {
           myValue[(int)INDX.i_NMWD] = value;
         }
        }

         public bool IsOffMWDNull() {
           if( !myValue[(int)INDX.i_FMWD].HasValue)
             return true ;
           return false;
         }
         public void SetOffMWDNull() {
         myValue[(int)INDX.i_FMWD] = null ;
         }
         /// <summary>
         /// Slot 4 (i_FMWD); it is independent of the other demand slots, so setting one of those
         /// leaves this one unset.
         /// </summary>
         public float OffMWD {
         get {
           return (float)myValue[(int)INDX.i_FMWD];
           }
         set {
           myValue[(int)INDX.i_FMWD] = value;
         }
        }

         public bool IsMWDNoTOUNull() {
           if( !myValue[(int)INDX.i_UMWD].HasValue)
             return true ;
           return false;
         }
         public void SetMWDNoTOUNull() {
         myValue[(int)INDX.i_UMWD] = null ;
         }
         /// <summary>
         /// Slot 5 (i_UMWD); reading it throws until a value is stored.
         /// </summary>
         public float MWDNoTOU {
         get {
           return (float)myValue[(int)INDX.i_UMWD];
           }
         set {
           myValue[(int)INDX.i_UMWD] = value;
         }
        }

         public bool IsImpMWhCostNull() {
           if( !myValue[(int)INDX.i_ITOU].HasValue)
             return true ;
           return false;
         }
         public void SetImpMWhCostNull() {
         myValue[(int)INDX.i_ITOU] = null ;
         }
         /// <summary>
         /// Slot 6 (i_ITOU); Reset or SetImpMWhCostNull clears it.
         /// </summary>
         public float ImpMWhCost {
         get {
           return (float)myValue[(int)INDX.i_ITOU];
           }
         set {
           myValue[(int)INDX.i_ITOU] = value;
         }
        }

         public bool IsExpMWhCostNull() {
           if( !myValue[(int)INDX.i_ETOU].HasValue)
             return true ;
           return false;
         }
         public void SetExpMWhCostNull() {
         myValue[(int)INDX.i_ETOU] = null ;
         }
         /// <summary>
         /// Slot 7 (i_ETOU); a stored value stays until Reset or SetExpMWhCostNull.
         /// </summary>
         public float ExpMWhCost {
         get {
           return (float)myValue[(int)INDX.i_ETOU];
           }
         set {
           myValue[(int)INDX.i_ETOU] = value;
         }
        }

         public bool IsMaxDemandCostNull() {
           if( !myValue[(int)INDX.i_XDEM].HasValue)
             return true ;
           return false;
         }
         public void SetMaxDemandCostNull() {
         myValue[(int)INDX.i_XDEM] = null ;
         }
         /// <summary>
         /// Slot 8 (i_XDEM); test IsMaxDemandCostNull before reading.
         /// </summary>
         public float MaxDemandCost {
         get {
           return (float)myValue[(int)INDX.i_XDEM];
           }
         set {
           myValue[(int)INDX.i_XDEM] = value;
         }
        }

         public bool IsOnDemandCostNull() {
           if( !myValue[(int)INDX.i_ODEM].HasValue)
             return true ;
           return false;
         }
         public void SetOnDemandCostNull() {
         myValue[(int)INDX.i_ODEM] = null ;
         }
         /// <summary>
         /// Slot 9 (i_ODEM); the getter unwraps the nullable and throws when it is empty.
         /// </summary>
         public float OnDemandCost {
         get {
           return (float)myValue[(int)INDX.i_ODEM];
           }
         set {
           myValue[(int)INDX.i_ODEM] = value;
         }
        }

         public bool IsOffDemandCostNull() {
           if( !myValue[(int)INDX.i_FDEM].HasValue)
             return true ;
           return false;
         }
         public void SetOffDemandCostNull() {
         myValue[(int)INDX.i_FDEM] = null ;
         }
         /// <summary>
         /// Slot 10 (i_FDEM); setting it has no effect on the on-demand or max-demand slots.
         /// </summary>
         public float OffDemandCost {
         get {
           return (float)myValue[(int)INDX.i_FDEM];
           }
         set {
           myValue[(int)INDX.i_FDEM] = value;
         }
        }

         public bool IsDailyBaseCostNull() {
           if( !myValue[(int)INDX.i_DAY].HasValue)
             return true ;
           return false;
         }
         public void SetDailyBaseCostNull() {
         myValue[(int)INDX.i_DAY] = null ;
         }
         /// <summary>
         /// Slot 11 (i_DAY); this is a single value, separate from the dailyCost arrays, which
         /// Reset zeroes rather than nulls.
         /// </summary>
         public float DailyBaseCost {
         get {
           return (float)myValue[(int)INDX.i_DAY];
           }
         set {
           myValue[(int)INDX.i_DAY] = value;
         }
        }

         public bool IsImpWheelingCostNull() {
           if( !myValue[(int)INDX.i_IWHEEL].HasValue)
             return true ;
           return false;
         }
         public void SetImpWheelingCostNull() {
         myValue[(int)INDX.i_IWHEEL] = null ;
         }
         /// <summary>
         /// Slot 12 (i_IWHEEL); reading it while unset throws.
         /// </summary>
         public float ImpWheelingCost {
         get {
           return (float)myValue[(int)INDX.i_IWHEEL];
           }
         set {
           myValue[(int)INDX.i_IWHEEL] = value;
         }
        }

         public bool IsExpWheelingCostNull() {
           if( !myValue[(int)INDX.i_EWHEEL].HasValue)
             return true ;
           return false;
         }
         public void SetExpWheelingCostNull() {
         myValue[(int)INDX.i_EWHEEL] = null ;
         }
         /// <summary>
         /// Slot 13 (i_EWHEEL); SetExpWheelingCostNull makes IsExpWheelingCostNull true again.
         /// </summary>
         public float ExpWheelingCost {
         get {
           return (float)myValue[(int)INDX.i_EWHEEL];
           }
         set {
           myValue[(int)INDX.i_EWHEEL] = value;
         }
        }

         public bool IsMvarDCostNull() {
           if( !myValue[(int)INDX.i_MVAR].HasValue)
             return true ;
           return false;
         }
         public void SetMvarDCostNull() {
         myValue[(int)INDX.i_MVAR] = null ;
         }
         /// <summary>
         /// Slot 14 (i_MVAR); a 0 stored here still counts as set.
         /// </summary>
         public float MvarDCost {
         get {
           return (float)myValue[(int)INDX.i_MVAR];
           }
         set {
           myValue[(int)INDX.i_MVAR] = value;
         }
        }

         public bool IsTariffCostNull() {
           if( !myValue[(int)INDX.i_TARF].HasValue)
             return true ;
           return false;
         }
         public void SetTariffCostNull() {
         myValue[(int)INDX.i_TARF] = null ;
         }
         /// <summary>
         /// Slot 15 (i_TARF); test IsTariffCostNull before reading.
         /// </summary>
         public float TariffCost {
         get {
           return (float)myValue[(int)INDX.i_TARF];
           }
         set {
           myValue[(int)INDX.i_TARF] = value;
         }
        }

         public bool IsImpPFCostNull() {
           if( !myValue[(int)INDX.i_IPF].HasValue)
             return true ;
           return false;
         }
         public void SetImpPFCostNull() {
         myValue[(int)INDX.i_IPF] = null ;
         }
         /// <summary>
         /// Slot 16 (i_IPF); reading it while unset throws.
         /// </summary>
         public float ImpPFCost {
         get {
           return (float)myValue[(int)INDX.i_IPF];
           }
         set {
           myValue[(int)INDX.i_IPF] = value;
         }
        }

         public bool IsExpPFCostNull() {
           if( !myValue[(int)INDX.i_EPF].HasValue)
             return true ;
           return false;
         }
         public void SetExpPFCostNull() {
         myValue[(int)INDX.i_EPF] = null ;
         }
         /// <summary>
         /// Slot 17 (i_EPF); cleared by Reset or SetExpPFCostNull.
         /// </summary>
         public float ExpPFCost {
         get {
           return (float)myValue[(int)INDX.i_EPF];
           }
         set {
           myValue[(int)INDX.i_EPF] = value;
         }
        }

         public bool IsFuelCostNull() {
           if( !myValue[(int)INDX.i_FUEL].HasValue)
             return true ;
           return false;
         }
         public void SetFuelCostNull() {
         myValue[(int)INDX.i_FUEL] = null ;
         }
         /// <summary>
         /// Slot 18 (i_FUEL); the getter throws when no value has been stored.
         /// </summary>
         public float FuelCost {
         get {
           return (float)myValue[(int)INDX.i_FUEL];
           }
         set {
           myValue[(int)INDX.i_FUEL] = value;
         }
        }

         public bool IsIncrementalCostNull() {
           if( !myValue[(int)INDX.i_INCR].HasValue)
             return true ;
           return false;
         }
         public void SetIncrementalCostNull() {
         myValue[(int)INDX.i_INCR] = null ;
         }
         /// <summary>
         /// Slot 19 (i_INCR); any assigned float, including 0, makes IsIncrementalCostNull false.
         /// </summary>
         public float IncrementalCost {
         get {
           return (float)myValue[(int)INDX.i_INCR];
           }
         set {
           myValue[(int)INDX.i_INCR] = value;
         }
        }

         public bool IsImpUD1CostNull() {
           if( !myValue[(int)INDX.i_IUD1].HasValue)
             return true ;
           return false;
         }
         public void SetImpUD1CostNull() {
         myValue[(int)INDX.i_IUD1] = null ;
         }
         /// <summary>
         /// Slot 20 (i_IUD1); it is separate from ExpUD1Cost in slot 21.
         /// </summary>
         public float ImpUD1Cost {
         get {
           return (float)myValue[(int)INDX.i_IUD1];
           }
         set {
           myValue[(int)INDX.i_IUD1] = value;
         }
        }

         public bool IsExpUD1CostNull() {
           if( !myValue[(int)INDX.i_EUD1].HasValue)
             return true ;
           return false;
         }
         public void SetExpUD1CostNull() {
         myValue[(int)INDX.i_EUD1] = null ;
         }
         /// <summary>
         /// Slot 21 (i_EUD1); reading it while unset throws.
         /// </summary>
         public float ExpUD1Cost {
         get {
           return (float)myValue[(int)INDX.i_EUD1];
           }
         set {
           myValue[(int)INDX.i_EUD1] = value;
         }
        }

         public bool IsUD2CostNull() {
           if( !myValue[(int)INDX.i_UD2].HasValue)
             return true ;
           return false;
         }
         public void SetUD2CostNull() {
         myValue[(int)INDX.i_UD2] = null ;
         }
         /// <summary>
         /// Slot 22 (i_UD2); unlike UD1, this slot has no import and export pair.
         /// </summary>
         public float UD2Cost {
         get {
           return (float)myValue[(int)INDX.i_UD2];
           }
         set {
           myValue[(int)INDX.i_UD2] = value;
         }
        }

         public bool IsUD3CostNull() {
           if( !myValue[(int)INDX.i_UD3].HasValue)
             return true ;
           return false;
         }
         public void SetUD3CostNull() {
         myValue[(int)INDX.i_UD3] = null ;
         }
         /// <summary>
         /// Slot 23 (i_UD3); test IsUD3CostNull before reading.
         /// </summary>
         public float UD3Cost {
         get {
           return (float)myValue[(int)INDX.i_UD3];
           }
         set {
           myValue[(int)INDX.i_UD3] = value;
         }
        }

         public bool IsHourlyAdderCostNull() {
           if( !myValue[(int)INDX.i_ADDER].HasValue)
             return true ;
           return false;
         }
         public void SetHourlyAdderCostNull() {
         myValue[(int)INDX.i_ADDER] = null ;
         }
         /// <summary>
         /// Slot 28 (i_ADDER), even though its accessors come before those for slots 24 to 27.
         /// </summary>
         public float HourlyAdderCost {
         get {
           return (float)myValue[(int)INDX.i_ADDER];
           }
         set {
           myValue[(int)INDX.i_ADDER] = value;
         }
        }
        
         public bool IsC0PlusNull() {
           if( !myValue[(int)INDX.i_C0P].HasValue)
             return true ;
           return false;
         }
         public void SetC0PlusNull() {
         myValue[(int)INDX.i_C0P] = null ;
         }
         /// <summary>
         /// Slot 24 (i_C0P); reading it while unset throws.
         /// </summary>
         public float C0Plus {
         get {
           return (float)myValue[(int)INDX.i_C0P];
           }
         set {
           myValue[(int)INDX.i_C0P] = value;
         }
        }

         public bool IsC0MinusNull() {
           if( !myValue[(int)INDX.i_C0M].HasValue)
             return true ;
           return false;
         }
         public void SetC0MinusNull() {
         myValue[(int)INDX.i_C0M] = null ;
         }
         /// <summary>
         /// Slot 25 (i_C0M); it is independent of C0Plus.
         /// </summary>
         public float C0Minus {
         get {
           return (float)myValue[(int)INDX.i_C0M];
           }
         set {
           myValue[(int)INDX.i_C0M] = value;
         }
        }

         public bool IsC1PlusNull() {
           if( !myValue[(int)INDX.i_C1P].HasValue)
             return true ;
           return false;
         }
         public void SetC1PlusNull() {
         myValue[(int)INDX.i_C1P] = null ;
         }
         /// <summary>
         /// Slot 26 (i_C1P); cleared by Reset or SetC1PlusNull.
         /// </summary>
         public float C1Plus {
         get {
           return (float)myValue[(int)INDX.i_C1P];
           }
         set {
           myValue[(int)INDX.i_C1P] = value;
         }
        }

         public bool IsC1MinusNull() {
           if( !myValue[(int)INDX.i_C1M].HasValue)
             return true ;
           return false;
         }
         public void SetC1MinusNull() {
         myValue[(int)INDX.i_C1M] = null ;
         }
         /// <summary>
         /// Slot 27 (i_C1M); test IsC1MinusNull before reading.
         /// </summary>
         public float C1Minus {
         get {
           return (float)myValue[(int)INDX.i_C1M];
           }
         set {
           myValue[(int)INDX.i_C1M] = value;
         }
        }
        
         public bool IsUD_VA1Null()
         {
             if (!myValue[(int)INDX.i_UVA1].HasValue)
                 return true;
             return false;
         }
         public void SetUD_VA1Null()
         {
             myValue[(int)INDX.i_UVA1] = null;
         }
         /// <summary>
         /// Slot 29 (i_UVA1); this is the first of five consecutive slots with identical handling.
         /// </summary>
         public float UD_VA1
         {
             get
             {
                 return (float)myValue[(int)INDX.i_UVA1];
             }
             set
             {
                 myValue[(int)INDX.i_UVA1] = value;
             }
         }
         public bool IsUD_VA2Null()
         {
             if (!myValue[(int)INDX.i_UVA2].HasValue)
                 return true;
             return false;
         }
         public void SetUD_VA2Null()
         {
             myValue[(int)INDX.i_UVA2] = null;
         }
         /// <summary>
         /// Slot 30 (i_UVA2); reading it while unset throws.
         /// </summary>
         public float UD_VA2
         {
             get
             {
                 return (float)myValue[(int)INDX.i_UVA2];
             }
             set
             {
                 myValue[(int)INDX.i_UVA2] = value;
             }
         }
         public bool IsUD_VA3Null()
         {
             if (!myValue[(int)INDX.i_UVA3].HasValue)
                 return true;
             return false;
         }
         public void SetUD_VA3Null()
         {
             myValue[(int)INDX.i_UVA3] = null;
         }
         /// <summary>
         /// Slot 31 (i_UVA3); SetUD_VA3Null clears it.
         /// </summary>
         public float UD_VA3
         {
             get
             {
                 return (float)myValue[(int)INDX.i_UVA3];
             }
             set
             {
                 myValue[(int)INDX.i_UVA3] = value;
             }
         }
         public bool IsUD_VA4Null()
         {
             if (!myValue[(int)INDX.i_UVA4].HasValue)
                 return true;
             return false;
         }
         public void SetUD_VA4Null()
         {
             myValue[(int)INDX.i_UVA4] = null;
         }
         /// <summary>
         /// Slot 32 (i_UVA4); a stored 0 still counts as set.
         /// </summary>
         public float UD_VA4
         {
             get
             {
                 return (float)myValue[(int)INDX.i_UVA4];
             }
             set
             {
                 myValue[(int)INDX.i_UVA4] = value;
             }
         }
         public bool IsUD_VA5Null()
         {
             if (!myValue[(int)INDX.i_UVA5].HasValue)
                 return true;
             return false;
         }
         public void SetUD_VA5Null()
         {
             myValue[(int)INDX.i_UVA5] = null;
         }
         /// <summary>
         /// Slot 33 (i_UVA5), the highest index below MAX, so the list Reset builds has exactly one
         /// more entry than this index.
         /// </summary>
         public float UD_VA5
         {
             get
             {
                 return (float)myValue[(int)INDX.i_UVA5];
             }
             set
             {
                 myValue[(int)INDX.i_UVA5] = value;
             }
         }

    }
}
