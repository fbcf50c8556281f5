using UnityEngine;

/// <summary>
/// Start and Update are both empty, so attaching this does nothing.
/// </summary>
public class HeroBehaviourScript : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
