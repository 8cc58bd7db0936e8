// Plays Unity's part: the scene.
using AIBehavior;
using UnityEngine;

public class Scene
{
    /// <summary>
    /// Tagged "Player" so GameObject.FindGameObjectWithTag("Player") can return it.
    /// </summary>
    public playercontroller player = new GameObject("Player") { tag = "Player" }.AddComponent<playercontroller>();
    public AIBehaviors zombie = new GameObject("Zombie").AddComponent<AIBehaviors>();
    public zapniPrefab prefab = new GameObject("Prefab").AddComponent<zapniPrefab>();
    public ruceSkript hands = new GameObject("Hands").AddComponent<ruceSkript>();

    /// <summary>
    /// This wiring is in place before the scripts' Awake and Start, because AddComponent only
    /// queues them and the first Time.Advance runs them.
    /// </summary>
    public Scene()
    {
        prefab.VzdalenyObjekt = zombie.gameObject;
        prefab.BlizkyObjekt = new GameObject("Near");
        hands.transform.parent = zombie.transform;
        hands.partikly = new GameObject("Blood") { tag = "Blood" };
    }

    /// <summary>
    /// Moves the player along x and lets the clock run so queued calls fire, then prints whether
    /// the zombie and the near object are active.
    /// </summary>
    public void Walk(float distance, float seconds)
    {
        player.transform.position = new(distance, 0, 0);
        Time.Advance(seconds);
        MonoBehaviour.print($"player at {distance}: far {zombie.gameObject.activeSelf}, near {prefab.BlizkyObjekt.activeSelf}");
    }

    static void Main()
    {
        var scene = new Scene();
        foreach (var distance in new[] { 100, 60, 30 }) scene.Walk(distance, 1);
        var collider = scene.player.gameObject.AddComponent<Collider>();
        scene.hands.SendMessage("OnTriggerEnter", collider);
        Time.Advance(5);
        scene.hands.SendMessage("OnTriggerExit", collider);
        for (int shot = 0; shot < 3; shot++) scene.hands.Damage(400);
        scene.zombie.currentState.name = "Dead";
        scene.Walk(60, 1);
        // Destroyed objects compare equal to null in the stub, so this prints True once the dead
        // zombie's prefab object has been destroyed.
        MonoBehaviour.print($"zombie removed: {scene.prefab.gameObject == null}");
    }
}
