/// <summary>
/// Unsafe callback type taking four ints and an int pointer.
/// </summary>
unsafe delegate void EventHdlrVoidIntIntIntIntIntp(int a,int b,int c,int d,int* e);
