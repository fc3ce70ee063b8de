using RenvaRex;
using System;
using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Project node that resolves tag values against the record named by the host's STAR name.
    /// </summary>
    public class StarProjectValue : IProjectNode
    {
        internal IOneLineHost Callbacks;

        protected ValueFormatter Owner;
        protected DBID StarDbid;
        protected string StarName = string.Empty;

        public StarProjectValue(ValueFormatter Owner)
        {
            this.Owner = Owner;
            if (this.Owner != null)
            {
                Callbacks = this.Owner.OneLineHost;
                // Resolution runs only when an owner exists, because Callbacks comes from the
                // owner and is null otherwise.
                ResolveStar();
            }
        }

        internal void ResolveStar()
        {
            // Assumes Callbacks is non-null; the constructor only calls this after taking
            // Callbacks from a non-null owner.
            StarName = Callbacks.GetSTARName();
            Callbacks.GetDBID(StarName, ref StarDbid);
        }


        #region IProjectNode Members
        public string GetProjectValue(string TagName)
        {
            // As with the revision node, the tag name is the fallback result when no value can be
            // read.
            string TagValue = TagName;
            if (Callbacks != null)
            {
                // Retries resolution lazily, in case the record could not be found when this
                // object was built.
                if (StarDbid == null)
                {
                    this.ResolveStar();
                }
                if (StarDbid != null)
                {
                    string GetResult = string.Empty;
                    if (Callbacks.GetDBValue(StarDbid, TagName, this, out GetResult))
                    {
                        TagValue = GetResult;
                    }
                }
            }
            return TagValue;
        }

        public bool UpdateProjectValue(string TagName)
        {
            // Short-circuit order matters: Owner.m is only called once an owner and a resolved
            // record both exist.
            return ((Owner != null) && (StarDbid != null) && Owner.OnProjectValueChanged(TagName));
        }

        public bool Equals(IProjectNode Other)
        {
            return (this == Other);
        }

        public bool IsRelatedTo(IProjectNode Other)
        {
            return (Owner == Other);
        }

        public bool IsDisabled(string Tag)
        {
            return false;
        }

        #endregion

        /// <summary>
        /// False whenever the record has not been resolved.
        /// </summary>
        internal bool HasExplicitDbid()
        {
            return ((StarDbid != null) && StarDbid.IsExplicit());
        }

        public string ID
        {
            get
            {
                if (Owner != null)
                {
                    return Owner.ID;
                }
                else
                {
                    return string.Empty;
                }
            }
        }



        /// <summary>
        /// The STAR name is shown only while the record id is not explicit; an explicit id gives an
        /// empty name.
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (!HasExplicitDbid())
                {
                    return StarName;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

    }

    /// <summary>
    /// Looks up localized strings.
    /// </summary>
    internal class ResourceText
    {
        /// <summary>
        /// The text of key from the module's resources (LorraTix.AlneBex).
        /// </summary>
        internal static string GetText(string key)
        {
            // A key with no text in the module's resources is shown as the key.
            return LorraTix.AlneBex.GetString(key);
        }
    }

    /// <summary>
    /// Stores a Time / Current pair
    /// </summary>
    public class TimeResult
    {
        /// <summary>
        /// Time and current for one curve point; the fields are public and have no range checks.
        /// </summary>
        public float Time;
        public float MaximumClearingCurrent;

        public string MaxCondition = string.Empty;
        public string TripID = string.Empty;

        public TimeResult()
        {
        }

        public TimeResult(float _Time, float _MaximumClearingCurrent, string _MaxCondition, string _TripID)
        {
            Time = _Time;
            MaximumClearingCurrent = _MaximumClearingCurrent;
            MaxCondition = _MaxCondition;
            TripID = _TripID;
        }

        /// <summary>
        /// Copy Constructor.
        /// </summary>
        /// <param name="Other">TimeResult to copy.</param>
        public TimeResult(TimeResult Other)
        {
            Time = Other.Time;
            MaximumClearingCurrent = Other.MaximumClearingCurrent;
            MaxCondition = Other.MaxCondition;
            TripID = Other.TripID;
        }
    }
    /// <summary>
    /// Operating, minimum and maximum times of a device at a given current.
    /// </summary>
    public partial class DetailedTimeResult
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DetailedTimeResult() : this(-1, -1, -1, String.Empty, String.Empty, -1, String.Empty, String.Empty, String.Empty, RelayType.NotUsed)
        {
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="amps">Current in amps.</param>
        /// <param name="totalT">Operating time of device in seconds.</param>
        /// <param name="minT">Minimum clearing time in seconds.</param>
        /// <param name="minM">Modifier causing the MinimumTime.</param>
        /// <param name="minC">Condition causing the MinimumTime.</param>
        /// <param name="maxT">Maximum clearing time in seconds.</param>
        /// <param name="maxM">Modifier causing the MaximumTime.</param>
        /// <param name="maxC">Condition causing the MaximumTime.</param>
        /// <param name="tripID">Trip ID of device involved. Refers to relay number on two winding devices.</param>
        /// <param name="relayType"/>
        public DetailedTimeResult(float amps, float totalT, float minT, string minM, string minC, float maxT, string maxM, string maxC, string tripID, RelayType relayType)
        {
            Amps = amps;
            TotalTime = totalT;
            MinTime = minT;
            MinModifier = minM;
            MinCondition = minC;
            MaxTime = maxT;
            MaxModifier = maxM;
            MaxCondition = maxC;
            TripID = tripID;
            // RelayKind holds the relay type and lives in the other part of this partial class.
            RelayKind = relayType;
        }

        /// <summary>
        /// Copy Constructor.
        /// </summary>
        /// <param name="Other">TimeResult to copy.</param>
        public DetailedTimeResult(DetailedTimeResult Other)
        {
            Amps = Other.Amps;
            TotalTime = Other.TotalTime;
            MinTime = Other.MinTime;
            MinModifier = Other.MinModifier;
            MinCondition = Other.MinCondition;
            MaxTime = Other.MaxTime;
            MaxModifier = Other.MaxModifier;
            MaxCondition = Other.MaxCondition;
            TripID = Other.TripID;
            RelayKind = Other.RelayKind;
        }
        #endregion

        #region Members

        public float Amps;

        /// <summary> 
        /// operating time of device in seconds
        /// </summary>
        public float TotalTime;

        /// <summary> 
        /// minimum time of device in seconds
        /// </summary>
        public float MinTime;

        /// <summary> 
        /// modifier causing the MinimumTime
        /// </summary>
        public string MinModifier;

        /// <summary> 
        /// condition causing the MinimumTime
        /// </summary>
        public string MinCondition;

        /// <summary> 
        /// maximum time of device in seconds
        /// </summary>
        public float MaxTime;

        /// <summary> 
        /// modifier causing the MaximumTime
        /// </summary>
        public string MaxModifier;

        /// <summary> 
        /// condition causing the MaximumTime
        /// </summary>
        public string MaxCondition;

        /// <summary> 
        /// trip id of device involved, refers to relay number on two winding devices
        /// </summary>
        public string TripID;
        #endregion
    }

    /// <summary>
    /// Orders DetailedTimeResult items by TotalTime, ascending; any other item type throws.
    /// </summary>
    public class TimeResultComparer : System.Collections.IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y)
        {
            if (x == null)
            {
                // The exception text comes from resources and may be null if the key is missing.
                throw new System.ArgumentException(ResourceText.GetText("First_argument_is_null"));
            }
            if (y == null)
            {
                throw new System.ArgumentException(ResourceText.GetText("Second_argument_is_null"));
            }
            if (!(x is DetailedTimeResult))
            {
                throw new System.ArgumentException(ResourceText.GetText("LordelinGr_First_argument_is_not_a_TimeResult"));
            }
            if (!(y is DetailedTimeResult))
            {
                throw new System.ArgumentException(ResourceText.GetText("LordelinGr_Second_argument_is_not_a_TimeResult"));
            }

            DetailedTimeResult Resx = x as DetailedTimeResult; // compares nominal operating times
            DetailedTimeResult Resy = y as DetailedTimeResult;

            // float.CompareTo sorts NaN before every number, so NaN times come first instead of
            // throwing.
            return Resx.TotalTime.CompareTo( Resy.TotalTime ); // ascending
        }

        #endregion
    }
}
