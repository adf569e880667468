/*
 * Holds one level's settings as public component fields: arrow behaviour, camera start angles,
 * player start and target, description text, door states and hints.
 */
using UnityEngine;

public class LevelData : MonoBehaviour
{
    public bool ShouldArrowFollowinYAxis;
    public Transform firstTargetForArrow;

    public int cameraStartTileAngle;
    public int cameraStartLookAngle;

    public Transform PlayerStartPosition;
    public Transform playerTargetPosition;

    [Multiline(10)] public string LevelDetail;
    public DOOR_STATE[] doors_state;
    public string[] Hints;
}
