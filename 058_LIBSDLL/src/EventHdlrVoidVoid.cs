/// <summary>
/// Callback type with no parameters and no return value.
/// </summary>
delegate void EventHdlrVoidVoid();
