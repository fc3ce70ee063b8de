using RenvaRex;
using System;
using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// SFATimeResult: stores the Operating Time for a single Device(Protective Device Info) element.
    /// </summary>
    [Serializable]
    public class SFATimeResult
    {
        [System.ComponentModel.Bindable(true)]
        public string TripIndex;

        [System.ComponentModel.Bindable(true)]
        public float Amps;

        /// <summary>
        /// Operating time of device in seconds.
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        public float MinTime;

        /// <summary>
        /// Modifier causing the MinimumTime.
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        public string MinModifier;

        /// <summary>
        /// Condition causing the MinimumTime.
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        public string MinCondition;

        /// <summary>
        /// Maximum clearing time in seconds.
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        public float MaxTime;

        /// <summary>
        /// Modifier causing the MaximumTime.
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        public string MaxModifier;

        /// <summary>
        /// Condition causing the MaximumTime.
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        public string MaxCondition;

        /// <summary>
        /// Operating time of device in seconds.
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        public float OperatingTime;

        /// <summary>
        /// Trip ID of device involved. Refers to relay number on two winding devices.
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        public DBID TripDBID;

        /// <summary>
        /// -1 values and an empty DBID mark an unset result.
        /// </summary>
        public SFATimeResult() : this(-1, -1, String.Empty, String.Empty, -1, String.Empty, String.Empty, new DBID(), -1, String.Empty)
        {
        }

        /// <summary>
        /// Copies field by field; the DBID reference is shared with the source, not cloned.
        /// </summary>
        public SFATimeResult(SFATimeResult Other)
        {

            Amps = Other.Amps;
            MinTime = Other.MinTime;
            MinModifier = Other.MinModifier;
            MinCondition = Other.MinCondition;
            MaxTime = Other.MaxTime;
            MaxModifier = Other.MaxModifier;
            MaxCondition = Other.MaxCondition;
            // Both results point to the same DBID after the copy, so a change to it shows in both.
            TripDBID = Other.TripDBID;
            OperatingTime = Other.OperatingTime;
            TripIndex = Other.TripIndex;
        }

        /// <summary>
        /// Alternate consructor
        /// </summary>
        /// <param name="amps">Current in amps.</param>
        /// <param name="minT">Minimum clearing time in seconds.</param>
        /// <param name="minM">Modifier causing the MinimumTime.</param>
        /// <param name="minC">Condition causing the MinimumTime.</param>
        /// <param name="maxT">Maximum clearing time in seconds.</param>
        /// <param name="maxM">Modifier causing the MaximumTime.</param>
        /// <param name="maxC">Condition causing the MaximumTime.</param>
        /// <param name="tripDBID">Trip ID of device involved. Refers to relay number on two winding devices.</param>
        /// <param name="top">Total operating time of device in seconds.</param>
        /// <param name="tripIndex"/>
        public SFATimeResult(float amps, float minT, string minM, string minC,
                                float maxT, string maxM, string maxC, DBID tripDBID, float top, string tripIndex)
        {
            Amps = amps;
            MinTime = minT;
            MinModifier = minM;
            MinCondition = minC;
            MaxTime = maxT;
            MaxModifier = maxM;
            MaxCondition = maxC;
            TripDBID = tripDBID;
            OperatingTime = top;
            TripIndex = tripIndex;
        }
    }

}
