/// <summary>
/// Generic delegate for events that take place
/// in response to user interface events, etc.
/// </summary>
public delegate void PopupEventsHandler();
