/*
 * Wraps an Image that must be a UnityImage, copying its main texture, optional mask texture and
 * used UV region, then applies them to an NGUI UITexture. With a mask, the texture is drawn
 * through a material created on first use that samples the mask as _MaskTex; without one, the main
 * texture is assigned directly and no material is used.
 */
using UnityEngine;
using CommonUI.Display;
using CommonUI_Unity3D.Impl;

public class ExtraUITexture: IConstructor  {
	public Texture2D mainTexture;	
	public Texture2D maskTexture ;
	public Rect uvRect ;
	string shaderName;
	Material material;	


	public ExtraUITexture(Image  image ,string shaderName )
	{
		if (image == null ) {
			Debuger.LogWarning("image is null .");
			return;
		}
		var unityTexture = image as UnityImage;
		// Any other Image type, or null, leaves all fields null, and SetNGUITexture then returns
		// early on the missing main texture.
		if (unityTexture == null ) {
			Debuger.LogWarning("image is null .");
			return;
		}

		mainTexture =  (Texture2D)unityTexture.Texture ;
		maskTexture = (Texture2D)unityTexture.TextureMask;
		// The region starts at U 0 and ends at the top edge V 1: with MaxU 0.5 and MaxV 0.25 it is
		// Rect(0, 0.75, 0.5, 0.25).
		uvRect = new Rect (0,1-unityTexture.MaxV,unityTexture.MaxU,unityTexture.MaxV);
	}
	void TrySetShaderMaterial (string shaderName )
	{		
		if (maskTexture !=  null ) {
			material = new Material (Shader.Find("iPhone/MFUI_ImageMask"));
			material.mainTextureScale = new Vector2(1, 1);			
			material.color = Color.white;
			material.mainTexture = mainTexture;
			material.SetTexture("_MaskTex", maskTexture);			
			material.SetPass(0);
		}else {
			Debuger.Log("不带 Apha通道,不需要创建蒙版材质球 . ");
		}
	}

	/// <param name="uiTexture">Ui texture.</param>
	/// <param name="shaderName">Shader name.</param>
	public void SetNGUITexture (UITexture uiTexture,string shaderName )
	{		
		if( mainTexture == null) 
		{
			Debuger.LogWarning("mainTexture  Texture2D is null . ");
			return;
		}
		if (uiTexture ==null) {
			Debuger.LogWarning("SetNGUITexture  UITexture is null . ");
			return;
		}
     
		if (maskTexture  != null ) {	
			// The material is built once; later calls only swap its shader to the named one.
			if (material == null ) {// one Frame Create. 
				TrySetShaderMaterial(shaderName); 
			}else {
				material.shader = Shader.Find(shaderName);
			}			
			// The main texture is cleared so the material, which already holds it, drives what is
			// drawn.
			uiTexture.mainTexture = null;
			uiTexture.material = material;
			uiTexture.uvRect = uvRect ;
		
		}else {
		    uiTexture.material = null ;
			uiTexture.mainTexture =  mainTexture ;
			uiTexture.uvRect = uvRect ;
		}
	}


	public void Init ()
	{

	}
	
	public void Reset ()
	{

	}
	
	public void Dispose ()
	{

	}


}
