/// <summary>
/// A door's two states, open or closed.
/// </summary>
public enum DOOR_STATE { OPEN, CLOSED }
