using UnityEngine;

// Placeholder with the members ControlPanelAchivments uses; its issue writes the achievements.
public class UiAchivmentsSomtum : MonoBehaviour
{
    public bool canReward;
}
