// Stands in for the AI Behavior asset: only the state whose name zapniPrefab reads.
namespace AIBehavior;

public class AIBehaviors : UnityEngine.MonoBehaviour
{
    public UnityEngine.Object currentState = new UnityEngine.Object { name = "Idle" };
}
