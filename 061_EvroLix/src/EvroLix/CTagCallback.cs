using System;

namespace EvroLix
{
	/// <summary>
	/// Callback interface used by the composite tag engine while evaluating tags.
	/// </summary>
	public interface CTagCallback
	{
		void ReportError( uint destination, string msg );
		/// <summary>
		/// Returns an unmanaged pointer, so callers must use unsafe code and must not keep it past
		/// what the engine allows.
		/// </summary>
		unsafe ObsaNo.ILSData* ResolveTag( CTag tag, TagType tagType, bool writingTagVal );
		void SetDictionaryValue( string key, string value );
		string GetDictionaryValue( string key );
		bool WriteControlTag_Digital( CTag tag, int value );
		bool WriteControlTag_Float( CTag tag, float value );
		bool WriteControlTag_Int64( CTag tag, long value );
		bool WriteControlTag_Double( CTag tag, double value );
		uint GetEngineFlags();
		/// <summary>
		/// Waits at most secondsToWaitForExeToExit for the launched program to exit.
		/// </summary>
		void LaunchExternalProcess( string exeName, string args, int secondsToWaitForExeToExit );
		bool GetIsCircularReference();
		void FlagTagAsCircularReference();
		/// <summary>
		/// Pairs with PopTagEvaluation; every push needs a matching pop so the evaluation stack
		/// stays balanced.
		/// </summary>
		void PushNewTagEvaluation( CCompositeTag tag );
		/// <summary>
		/// Merges a source value's OPC quality and time into the tag now being evaluated.
		/// </summary>
		void FoldInQuality( ushort opcQuality, ObsaNo.MFILETIME obsTime );
		void PopTagEvaluation();
	}

	/// <summary>
	/// Value type of a tag.
	/// </summary>
	public enum TagType : int
	{
		/// <summary>
		/// Values are fixed numbers; keep them unchanged because they may be stored or passed to
		/// other code as integers.
		/// </summary>
		Integer = 0,
		Int32 = 1,
		Int64 = 2,
		Digital = 3,
		Float = 4,
		Double = 5,
		DateTime = 6,
	}
}
