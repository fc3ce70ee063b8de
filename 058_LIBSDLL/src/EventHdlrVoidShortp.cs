/// <summary>
/// Callback type taking only a short pointer, so it needs unsafe code.
/// </summary>
unsafe delegate void EventHdlrVoidShortp(short* d);
