using UnityEngine;

public class BuzhenBG : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Needs BlurBackground.Inst to exist; it copies the blur onto this mesh every frame once
        // the blur is ready.
        if (BlurBackground.Inst.texBlur != null)
        {
            MeshRenderer mr = this.gameObject.GetComponent< MeshRenderer>();
            mr.material.SetTexture( "_MainTex", BlurBackground.Inst.texBlur);
        }
	}
}
