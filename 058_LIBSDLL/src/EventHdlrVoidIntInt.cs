/// <summary>
/// Callback type taking two int arguments and returning nothing.
/// </summary>
delegate void EventHdlrVoidIntInt( int a, int b );
