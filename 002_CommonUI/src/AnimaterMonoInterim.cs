using UnityEngine;

/// <summary>
/// Interim: the model's animation driver (AnimaterMono.cs, brought in with the battle visuals).
/// Here it only keeps the model's Animation, which the hero and effect boxes play directly.
/// Delete this file when AnimaterMono.cs compiles.
/// </summary>
public class AnimaterMono : MonoBehaviour
{
    private Animation animater;

    private void Awake()
    {
        animater = GetComponent<Animation>();
    }
}
