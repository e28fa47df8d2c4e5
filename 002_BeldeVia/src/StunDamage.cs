/*
 * Holds one static array of fifteen float values, with zeros at several positions.
 */
using UnityEngine;

public class StunDamage
{		
		//击打条，暂时为3个，但实际是4个。。。判定点在中心两格位移补足。。。。别问为什么。。。
		//2015.5.1 scale 1.6 -> 1
		//2015.5.21 scale 1 ->1.18
		public static readonly float[] fValue = {10f, 10f, 15f, 20f, 25f, 30f, 30f, 50f, 80f, 100f, 0f, 0f, 100, 100, 0};
}
