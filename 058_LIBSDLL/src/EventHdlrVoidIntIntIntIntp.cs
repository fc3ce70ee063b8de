/// <summary>
/// Unsafe callback type taking a short, three ints and an int pointer.
/// </summary>
unsafe delegate void EventHdlrVoidShortIntIntIntIntp(short a, int b, int c, int d, int* e);
