using UnityEngine;


public class StaticBatching : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // This combines the meshes under this object once, after which they cannot move
        // individually.
        StaticBatchingUtility.Combine(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
