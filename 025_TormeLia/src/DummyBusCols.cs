/*
 * Numbers the columns of a dummy-bus record, UID at 0 through To at 6.
 */
namespace TormeLia {
	public enum DummyBusCols { UID, ID, Comment, kV, Phase, From, To }
}
