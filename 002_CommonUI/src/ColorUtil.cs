/*
 * Packs four channel values into one uint, red highest, alpha lowest.
 */
using UnityEngine;

public static class ColorUtil {

	public static uint toRGBA(int r,int g,int b,int a){
		uint rgba = 0;
		rgba |= (uint)(r << 24);
		rgba |= (uint)(g << 16);
		rgba |= (uint)(b << 8);
		rgba |=	(uint)a;
		return rgba;
	}
}
