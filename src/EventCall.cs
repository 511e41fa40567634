/// <summary>
/// A parameterless callback; screens and the lucky shop run it when done.
/// </summary>
public delegate void EventCall();
