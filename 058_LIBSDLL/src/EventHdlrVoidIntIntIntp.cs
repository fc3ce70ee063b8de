/// <summary>
/// Unsafe callback type taking two ints and an int pointer.
/// </summary>
unsafe delegate void EventHdlrVoidIntIntIntp(int a, int b, int* c);
