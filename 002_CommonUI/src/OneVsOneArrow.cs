using UnityEngine;

public class OneVsOneArrow : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// This method is private, so it can only be reached through name-based calls such as messages.
    /// </summary>
    void arriveToDes()
    {
        Destroy(this.gameObject);
    }
}
