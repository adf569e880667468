/// <summary>
/// Idle and walking states for an NPC's animation.
/// </summary>
public enum NPC_STATES { IDLE, WALK }
