using UnityEngine;

/// <summary>
/// Script to adjust walk animation of NPC.
/// </summary>
public class NPCAnimationController : MonoBehaviour
{
    public Animator animatorController;
    public NPC_STATES Curr_State;

    /// <summary>
    /// Adjusts the NPCs walk animation.
    /// </summary>
    /// <param name="newState">State needed for animation.</param>
    public void ChangeAnimationState(NPC_STATES newState)
    {
        Curr_State = newState;
        // The Animator's integer parameter "State" gets the enum's numeric value, so transitions
        // must match NPC_STATES numbering.
        animatorController.SetInteger("State", (int)newState);
    }
}
