/*
 * Provides the abstract base for engine tags. Each tag holds an ID, a variable name, a quality and
 * a timestamp, and subclasses fill the value lazily through Reset and MakeSureEvaluated. All host
 * access goes through the CTagCallback given to SetCallbacks. Without it, reads give empty strings
 * or defaults, writes do nothing and messages are dropped. Dictionary helpers build per-tag keys
 * as [[t:ID|VarName]] plus a suffix, and writes happen only when the tag's engine bits overlap the
 * host's engine flags. Generator maintenance counting and a time-integrating totalizer are built
 * on values stored in that dictionary between calls.
 */
using System;
using RenvaRex;
using ObsaNo;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace EvroLix
{
	public abstract class CTag
	{
	    /// <summary>
	    /// Bit values that ShouldWriteControlTags ANDs with the flags reported by the host.
	    /// </summary>
	    public const uint EngineFlag_FUNL = 0x00000001;
        public const uint EngineFlag_SLE  = 0x00000002;
        public const uint EngineFlag_ILS  = 0x00000004;
        public const uint EngineFlag_FirstPass = 0x00010000;
        public const uint EngineFlag_SecondPass = 0x00020000;
		public string m_ID;
		public DBID m_dbid;
		public string m_VarName;
		/// <summary>
		/// Both halves are zeroed in the constructor and stay zero until a subclass or
		/// ForceTimestamp sets them.
		/// </summary>
		protected MFILETIME m_Timestamp;
		protected CTagCallback m_Callbacks;
        /// <summary>
        /// Defaults to EngineFlag_FUNL. If none of its bits is in the host's engine flags, every
        /// dictionary write from this tag is skipped.
        /// </summary>
        public uint m_EngineToControl;


        public CTag(string ID, DBID dbid, string VarName )
		{
			m_ID = ID;
			m_dbid = dbid;
			m_VarName = VarName;
            m_EngineToControl = EngineFlag_FUNL;
			m_Timestamp.dwLowDateTime = m_Timestamp.dwHighDateTime = 0;
		}
		
		public abstract void Reset();

		public abstract bool MakeSureEvaluated();

		public string TagString
		{	
			get
			{
				// Prefix for the per-tag dictionary overloads. ID "G1" and VarName "Speed" give
				// "[[t:G1|Speed]]", and any key suffix is appended directly after it.
				return string.Format("[[t:{0}|{1}]]", m_ID, m_VarName); 
			}
		}

		public string CompName
		{
			get 
			{	
				return m_ID;              
			} 
		}
		public string VarName
		{	get 
			{	return m_VarName;              
			} 
		}

		/// <summary>
		/// Starts as not initialized, and subclasses compare newly resolved quality against this
		/// stored value.
		/// </summary>
		protected ushort m_opcQuality = FensaRa.ILSData.PSMS_ILS_NOT_INITIALIZED;
		public ushort Quality
		{	get 
			{	MakeSureEvaluated();
				return m_opcQuality;              
			} 
		}
		public void ForceQuality( ushort newVal )		// from GetOutputTagData, EvalArrayTags
		{	
			m_opcQuality = newVal;
		}

		public MFILETIME Timestamp
		{	get 
			{	
				MakeSureEvaluated();
				return m_Timestamp;              
			} 
		}
		public void ForceTimestamp( MFILETIME newVal )		// from GetOutputTagData, EvalArrayTags
		{	
			m_Timestamp = newVal; 
		}
		public void ForceTimestamp( DateTime newVal )
		{
			// ToFileTimeUtc gives a signed 64-bit FILETIME. After the cast to ulong, the mask
			// keeps the low 32 bits and the shift keeps the high 32 bits.
			ulong filetime = (ulong) newVal.ToFileTimeUtc();
			m_Timestamp.dwLowDateTime = (uint)(filetime & 0xFFFFFFFF);
			m_Timestamp.dwHighDateTime = (uint)(filetime >> 32);
		}

		public void SetCallbacks( CTagCallback Callbacks )		// from CTagCalcEngine.Init
		{	
			m_Callbacks = Callbacks;
		}

        /// <summary>
        /// Control tags are custom dictionary values that will control engine behavior,
        /// such as forcing a value or quality, or rerouting the control tags to PHD.
        /// </summary>
        /// <returns></returns>
        public bool ShouldWriteControlTags()
        {
            bool retVal = false;
            if (m_Callbacks != null)
		    {
			    // An exception from the host while reading flags is swallowed and treated as "do
			    // not write".
			    try
			    {
                    uint engineFlags = m_Callbacks.GetEngineFlags();
                    if (((m_EngineToControl & engineFlags) != 0))
                    {
                        // write custom control tags when *not* in the reroute-to-PHD mode
                        // (because in that mode, the tags respond instantly; no need to set custom tags)
                        retVal = true;
                    }
			    } 
			    catch { }
		    }
            return retVal;
        }

		public void SetDictionaryValue_global( string key, object valueObj )
		{
			// Every dictionary write, global or per-tag, passes through this gate.
			if(ShouldWriteControlTags())
			{
				if( !string.IsNullOrEmpty(key) )
				{			
					try
					{
						// A null value is stored as an empty string rather than skipped, which is
						// how ClearTotalizer blanks its keys.
						if( valueObj == null ) 
							valueObj = string.Empty;
						string valueString = valueObj.ToString();
						if( valueString == null ) valueString = string.Empty;
						m_Callbacks.SetDictionaryValue( key, valueString ); 
					} 
					catch { }
				}				
			}
		}

		public void SetDictionaryValue( string key, object valueObj )
		{
			if( key == null ) key = string.Empty;
			SetDictionaryValue_global( TagString + key, valueObj );
		}

		public string GetDictionaryValue_global( string key )
		{
			string value = null;

			// Gives an empty string when there are no callbacks, the key is empty, or the host
			// returns null. If the host call throws, value is still null and null is returned.
			try
			{
				if( m_Callbacks != null && !string.IsNullOrEmpty(key) )
				{			
					value = m_Callbacks.GetDictionaryValue( key ); 
				}
				if( value == null ) value = string.Empty;
			} 
			catch { }

			return value;
		}

		public int GetDictionaryValue_int_global( string key, int defaultValue )
		{
			int retVal = defaultValue;
			string val = GetDictionaryValue_global( key );

			// TryParse sets retVal to 0 on failure, so the default must be reassigned. A null or
			// empty string also fails and yields the default.
			if( !Int32.TryParse( val, out retVal ) )
			{
				retVal = defaultValue;
			}
			return retVal;
		}

		public float GetDictionaryValue_float_global( string key, float defaultValue )
		{
			float retVal = defaultValue;
			string val = GetDictionaryValue_global( key );

			// float.TryParse uses the current culture, so a stored value written with a different
			// decimal separator falls back to the default.
			if( !float.TryParse(val, out retVal) )
			{
				retVal = defaultValue;
			}
			return retVal;
		}

		public DateTime GetDictionaryValue_timestamp_global( string key, DateTime defaultValue )
		{
			DateTime retVal = defaultValue;
			string val = GetDictionaryValue_global( key );
			// DateTime.TryParse uses the current culture, and any text it rejects yields
			// defaultValue.
			if( !DateTime.TryParse( val, out retVal ) )		// syntax reference: http://msdn.microsoft.com/en-us/library/ms131044.aspx
			{
				retVal = defaultValue;
			}
			return retVal;
		}

		public DateTime GetDictionaryValue_timestamp_global( string key )
		{
			return GetDictionaryValue_timestamp_global( key, DateTime.MinValue );
		}



		//*******************************************************************************************
		// string overloads

		public string GetDictionaryValue( string key )
		{	
			if( key == null ) key = string.Empty;
			string val = GetDictionaryValue_global(TagString + key); 
			return val;
		}

		public int GetDictionaryValue_int( string key, int defaultValue )
		{
			if( key == null ) key = string.Empty;
			int val = GetDictionaryValue_int_global(TagString + key, defaultValue);
			return val;
		}
		
		public int GetDictionaryValue_int(  )
		{
			// An empty suffix reads the key equal to TagString itself, with default 0.
			return GetDictionaryValue_int( string.Empty, 0 );
		}

		public float GetDictionaryValue_float( string key, float defaultValue )
		{
			if( key == null ) key = string.Empty;
			float val = GetDictionaryValue_float_global(TagString + key, defaultValue );
			return val;
		}

		public float GetDictionaryValue_float(   )
		{
			// The suffixless float read uses -1, not 0, as its default.
			return GetDictionaryValue_float( string.Empty, -1 );
		}


		public DateTime GetDictionaryValue_timestamp( string key, DateTime defaultValue )
		{
			if( key == null) key = string.Empty;
			DateTime val = GetDictionaryValue_timestamp_global( TagString + key, defaultValue );
			return val;
		}

		public DateTime GetDictionaryValue_timestamp( string key )
		{
			return GetDictionaryValue_timestamp( key, DateTime.MinValue );
		}

		/// <summary>
		/// Write message to developer's computer (if on it, else to Sentinel of CTE)
		/// See also: RenvaRex.AppLog.Write().
		/// But OutputMessage exports through callback, so it works remotely Sentinel<-->CTE<-->[Built-In User Tags dll]
		/// </summary>
		/// <param name="destination">0 = "vsoutput", 1 = CTE stdout</param>
		/// <param name="msg"></param>
		public void OutputMessage( uint destination, string msg )
		{
			// The destination is passed to the host unchanged, and with no callbacks the message
			// is silently lost.
			if( m_Callbacks != null )
			{
				m_Callbacks.ReportError( destination, msg );
			}
		}


        public void LaunchExternalProcess(string exeName, string args, int secondsToWaitForExeToExit)
        {
            try
            {
                if (m_Callbacks != null)
                {
                    // The host is called when either the executable name or the arguments is
                    // non-empty.
                    if(!string.IsNullOrEmpty(exeName) || !string.IsNullOrEmpty(args))
                        m_Callbacks.LaunchExternalProcess(exeName, args, secondsToWaitForExeToExit);
                }
            } 
            catch 
            {
                // Any exception from the host is reported to destination 0 together with the
                // executable name.
                OutputMessage(0, string.Format("Error launching process '{0}'", exeName));
            }
        }

        public void LaunchExternalProcess(string exeName, string args)
        {
            this.LaunchExternalProcess(exeName, args, 0);
        }

        public void LaunchExternalProcess(string exeName)
        {
            this.LaunchExternalProcess(exeName, string.Empty, 0);
        }

        private static string m_PSMSPath = string.Empty;
        public static string PSMSPath
        {
            get
            {
                // The directory of the executing assembly is cached in a static field shared by
                // all tags, and only computed while the cache is empty.
                if (string.IsNullOrEmpty(m_PSMSPath))
                {
                    m_PSMSPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                }

                return m_PSMSPath;
            }
        }

		public void CalcGenMaintenance( int runningStatus, double totalRunningHr )
		{
			// Keys here use m_ID with fixed names, not VarName, so tags sharing an ID share this
			// state. Example: stored lastStatus 0, runningStatus 1, totalRunningHr 120.5 gives
			// lastStartHr 120.5, both start counts +1 and lastStatus 1. A second call with status
			// 1 changes no counts.
			int runningLastStatus = GetDictionaryValue_int_global( string.Format("[[t:{0}|{1}]]", m_ID, "lastStatus"), 0 );

			int maintStatus = GetDictionaryValue_int_global( string.Format("[[t:{0}|{1}]]", m_ID, "maintStatus"), 0 );
			int maintLastStatus = GetDictionaryValue_int_global( string.Format("[[t:{0}|{1}]]", m_ID, "lastMaintStatus"), 0 );

			float numStartLastMaint = GetDictionaryValue_float_global( string.Format("[[t:{0}|{1}]]", m_ID, "numStartLastMaint"), 0 );
			float numStartLifetime = GetDictionaryValue_float_global( string.Format("[[t:{0}|{1}]]", m_ID, "numStartLifetime"), 0 );

			// Seeds missing keys with 0. Like every write here, this only persists when
			// ShouldWriteControlTags allows it.
			if( GetDictionaryValue_global( string.Format("[[t:{0}|{1}]]", m_ID, "lastMaintHr") ) == string.Empty )
			{
				SetDictionaryValue_global(string.Format("[[t:{0}|{1}]]", m_ID, "lastMaintHr"), 0 );
			}

			if(GetDictionaryValue_global( string.Format("[[t:{0}|{1}]]", m_ID, "lastStartHr") ) == string.Empty )
			{
				// assume the unit never shut down after tags become available in the dictionary,
				// hence the old running hours shouldn't be added to numseconds column
				SetDictionaryValue_global(string.Format("[[t:{0}|{1}]]", m_ID, "lastStartHr"), 0 );
			}

			// Only a 0-to-1 change against the stored status counts as a start. Staying at 1 does
			// not add starts.
			if( (runningStatus == 1) && (runningLastStatus == 0) )
			{
				SetDictionaryValue_global(string.Format("[[t:{0}|{1}]]", m_ID, "lastStartHr"), totalRunningHr );
				SetDictionaryValue_global(string.Format("[[t:{0}|{1}]]", m_ID, "numStartLastMaint"), ++numStartLastMaint );
				SetDictionaryValue_global(string.Format("[[t:{0}|{1}]]", m_ID, "numStartLifetime"), ++numStartLifetime );
			}

			// A maintenance 0-to-1 edge records the running hours and restarts the
			// since-maintenance start count at 0.
			if( (maintStatus == 1) && (maintLastStatus == 0) )
			{
				SetDictionaryValue_global(string.Format("[[t:{0}|{1}]]", m_ID, "lastMaintHr"), totalRunningHr );
				SetDictionaryValue_global(string.Format("[[t:{0}|{1}]]", m_ID, "numStartLastMaint"), 0 );
			}

			// Stores the current statuses so the next call can detect edges against them.
			SetDictionaryValue_global(string.Format("[[t:{0}|{1}]]", m_ID, "lastStatus"), runningStatus );
			SetDictionaryValue_global(string.Format("[[t:{0}|{1}]]", m_ID, "lastMaintStatus"), maintStatus );
		}

		/// <summary>
		/// Integrates newValue over wall-clock seconds by the trapezoid rule. Keys use varName
		/// without the tag prefix, so they are shared across tags. Example: last value 10 stored 60
		/// s ago and new value 20 give (20+10)/2*60 = 900, added to the stored total.
		/// </summary>
		public double Totalizer( string varName, double newValue )
		{
			DateTime currTimeUtc = DateTime.UtcNow;

			string lastDatetimeKey = string.Format("{0}-{1}", varName, "totalizerLastDateTimeUtc");
			string lastValueKey = string.Format("{0}-{1}", varName, "totalizerLastValue");
			string totalKey = string.Format("{0}-{1}", varName, "totalizerTotalValue");

            string lastDatetimeStr = GetDictionaryValue_global( lastDatetimeKey );						

            // Stays 0 when no prior timestamp is found, so the first sample only records a
            // starting point.
            double total = 0.0;																// Not updated if there is reason to start computing the integral over time
			long lastDatetimeLong;
			// The stored value is raw UTC ticks. Blank or cleared text fails the parse, and 0
			// fails the comparison, so both start a new integral.
			if( Int64.TryParse(lastDatetimeStr, out lastDatetimeLong) && lastDatetimeLong > DateTime.MinValue.Ticks)
			{
				DateTime lastDatetime = new DateTime(lastDatetimeLong);
				// The last value and total are read back through the float parser, so they carry
				// float precision only.
				double lastValue = GetDictionaryValue_float_global( lastValueKey, 0 );
				TimeSpan timeSpan = currTimeUtc.Subtract(lastDatetime);
		
				double trapezoidArea = ((newValue + lastValue) / 2) * timeSpan.TotalSeconds;
		
				total = GetDictionaryValue_float_global( totalKey, 0 );
				total = total + trapezoidArea;
				SetDictionaryValue_global( totalKey, total );
			}

			SetDictionaryValue_global( lastDatetimeKey, currTimeUtc.Ticks.ToString() );
			SetDictionaryValue_global( lastValueKey, newValue.ToString() );

			// Gives 0 on a first or restarted sample, otherwise the updated running total.
			return total;
		}

		public void ClearTotalizer( string varName )
		{
			string lastDatetimeKey = string.Format("{0}-{1}", varName, "totalizerLastDateTimeUtc");
			string lastValueKey = string.Format("{0}-{1}", varName, "totalizerLastValue");
			string totalKey = string.Format("{0}-{1}", varName, "totalizerTotalValue");

			// Nulls are written as empty strings, so the next Totalizer call starts fresh and the
			// total reads as 0.
			SetDictionaryValue_global( lastDatetimeKey, null );
			SetDictionaryValue_global( lastValueKey, null );
			SetDictionaryValue_global( totalKey, null );
		}
        
        /// <summary>
        /// (Post-spec'd function)
        /// </summary>
        /// <param name="tag1"></param>
        /// <param name="tag2"></param>
        /// <returns></returns>
		public T RedundantSource<T>(T tag1, T tag2)
			where T : CTag
		{
			ushort q1 = FensaRa.ILSData.OPC_QUALITY_BAD;
			ushort q2 = FensaRa.ILSData.OPC_QUALITY_BAD;
			try
			{
				// Requires callbacks to be set, since there is no null check here. Push and Pop
				// are paired in try/finally so the evaluation stack stays balanced even if a
				// Quality read throws.
				m_Callbacks.PushNewTagEvaluation(null);
				q1 = tag1.Quality;
				q2 = tag2.Quality;
			}
			finally
			{
				m_Callbacks.PopTagEvaluation();
			}

			Int32 comparerVal = FensaRa.ILSData.CompareQualities(q1, q2);
			// A comparison result of zero or more selects tag1, so tag1 is chosen on ties.
			if (comparerVal >= 0)
			{
				return tag1;
			}
			else
			{
				return tag2;
			}
		}

	}
}
