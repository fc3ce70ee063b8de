/*
 * Numbers the columns of a from/to connection record; NumOfCols, at 8, equals the count of columns
 * before it.
 */
namespace TormeLia {
	public enum FromToCols { From, FromType, To, ToType, FromPhase, ToPhase, FromGUID, ToGUID, NumOfCols }
}
