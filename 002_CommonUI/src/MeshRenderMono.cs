/*
 * Gathers the skinned and plain mesh renderers under a target's children so their materials can be
 * tinted, switched to another shader and shown together. setup fills the two lists and resets the
 * tint. The shader, tint and show methods work only on what setup collected, so setup has to run
 * first. Start separately sets the parent transform as root bone for every skinned renderer below
 * this object.
 */
using UnityEngine;
using System.Collections.Generic;
public class MeshRenderMono : MonoBehaviour
{
    
    private List<SkinnedMeshRenderer> WeaponMeshRenderList = new List<SkinnedMeshRenderer>();
    private List<MeshRenderer> MeshRenderList = new List<MeshRenderer>();
    private string simTransparentShaderName = "iPhone/SimpleTransparent";
    private string backShaderName = "iPhone/Back";
    void Start()
    {
        SkinnedMeshRenderer[] swordMeshRender = this.GetComponentsInChildren<SkinnedMeshRenderer>();
        if (swordMeshRender != null)
        {
            foreach (SkinnedMeshRenderer render in swordMeshRender)
            {
                if (render != null)
                {
                    render.rootBone = this.transform.parent;
                }
            }
        }
    }
    public void setup(Transform target)
    {
        // Both lists are cleared first, so calling setup again replaces the renderers rather than
        // adding duplicates.
        WeaponMeshRenderList.Clear();
        MeshRenderList.Clear();
        foreach (Transform child in target)
        {
            SkinnedMeshRenderer swordMeshRenderer = child.GetComponent<SkinnedMeshRenderer>();
            if (swordMeshRenderer != null)
            {
                WeaponMeshRenderList.Add(swordMeshRenderer);
            }
            MeshRenderer meshRenderer = child.GetComponent<MeshRenderer>();
            if (meshRenderer != null)
            {
                MeshRenderList.Add(meshRenderer);
            }

            // Only direct children of target are scanned, except a child named "shadows", whose
            // own children are added one level deeper.
            if (child.name == "shadows")
            {//武器上面 带了自阴影 这下把它加上去
                foreach (Transform shadow in child)
                {
                    SkinnedMeshRenderer renderer = shadow.GetComponent<SkinnedMeshRenderer>();
                    if (renderer != null)
                    {
                        WeaponMeshRenderList.Add(renderer);
                    }
                    MeshRenderer meshRender = shadow.GetComponent<MeshRenderer>();
                    if (meshRender != null)
                    {
                        MeshRenderList.Add(meshRender);
                    }
                }
            }
        }
        // The Color32 converts to an opaque white Color, which resets the tint on every collected
        // material.
        AlphaUpdate(new Color32(255, 255, 255, 255));
    }


    void AlphaStart()
    {
        changeShader(simTransparentShaderName, true);
    }

    void changeShader(string shaderName, bool isIncludeShadows = false)
    {
        for (int k = 0; MeshRenderList != null && k < MeshRenderList.Count; k++)
        {
            if (MeshRenderList[k] == null || MeshRenderList[k].materials == null)
                continue;
            for (int j = 0; j < MeshRenderList[k].materials.Length; j++)
            {
                // Reading materials gives this renderer its own material instances, so the swap
                // does not touch the shared material assets.
                MeshRenderList[k].materials[j].shader = Shader.Find(shaderName);
            }
        }
        for (int k = 0; WeaponMeshRenderList != null && k < WeaponMeshRenderList.Count; k++)
        {
            if (WeaponMeshRenderList[k] == null || WeaponMeshRenderList[k].materials == null)
                continue;
            for (int j = 0; j < WeaponMeshRenderList[k].materials.Length; j++)
            {
                // A skinned renderer whose object is itself named "shadows" keeps its shader
                // unless isIncludeShadows is true; AlphaStart passes true, so its shader changes
                // as well.
                if (!isIncludeShadows && WeaponMeshRenderList[k].name == "shadows")
                {//不包含 武器上面 带了自阴影
                    continue;
                }
                WeaponMeshRenderList[k].materials[j].shader = Shader.Find(shaderName);
            }
        }
    }
    void AlphaUpdate(Color curColor)
    {
        if (MeshRenderList != null)
        {
            for (int k = 0; k < MeshRenderList.Count; k++)
            {
                for (int j = 0; MeshRenderList[k] != null && j < MeshRenderList[k].materials.Length; j++)
                {
                    // The tint is written to the "_clrBase" property; renderers that became null
                    // since setup are skipped by the loop condition.
                    MeshRenderList[k].GetComponent<Renderer>().materials[j].SetColor("_clrBase", curColor);
                }
            }
        }
        if (WeaponMeshRenderList != null)
        {
            for (int k = 0; k < WeaponMeshRenderList.Count; k++)
            {
                for (int j = 0; WeaponMeshRenderList[k] != null && j < WeaponMeshRenderList[k].materials.Length; j++)
                {
                    WeaponMeshRenderList[k].GetComponent<Renderer>().materials[j].SetColor("_clrBase", curColor);
                }
            }
        }
    }

    void AlphaEnd()
    {
        // Sends AlphaEndDestroy to the parent and all its descendants; no error is raised if none
        // of them handles it.
        transform.parent.gameObject.BroadcastMessage("AlphaEndDestroy", SendMessageOptions.DontRequireReceiver);
    }

    public void ShowSkinnedMesh()
    {
        // Snaps back onto the parent's origin and enables only the skinned renderers gathered by
        // setup; plain mesh renderers are left as they are.
        transform.localPosition = Vector3.zero;
        foreach (SkinnedMeshRenderer render in WeaponMeshRenderList)
        {
            render.enabled = true;
        }
    }
}
