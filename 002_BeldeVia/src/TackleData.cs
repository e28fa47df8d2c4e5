/*
 * Gathers the fixed tuning numbers for the tackle: spring, damper, drag and mass settings for the
 * lure and line, five line colours, rod bone and guide counts, and rod positions and angles for
 * the resting, cast and jerk poses. Every member is const or static, so callers read them through
 * the class name and no instance is created.
 */
using UnityEngine;

public class TackleData
{
		//惯性决定了鱼在上下移动时，线感应上去没那么大。基本上表现了线的延时性……其实就是力的传导问题了。传导慢功率小
		public const float fLureInitSpringMaxDist = 0.01f; //最大拉伸位移
		public const float fLureInitSpringDamper = 0.001f; //与质量共同决定震荡衰减速度。平方关系
		public const float fLureInitSpringForce = 0.3f; //拉力大小？
		public const float fLureInitDrag = 7.5f; //air drag
		public const float fLureInitMass = 0.001f; //惯性

		public const float fLureSpringMaxDist = 0.01f;		
		public const float fLureSpringDamper = 0.01f;
		public const float fLureSpringForce = 0.1f;
		public const float fLureMass = 0.5f;

		public const float fLureDrag = 0f; //平时的drag值
		
		/// <summary>
		/// These spring, drag and mass numbers form a separate set from the two lure sets above.
		/// </summary>
		public const float fSpringMaxDist = 0.01f;
		public const float fSpringDamper = 0.01f;
		public const float fSpringForce = 0.09f;
		public const float fSpringDrag = 7.9f;
		public const float fSpringMass = 0.0003f;
		
		/// <summary>
		/// Each channel is written as a byte over 255, so 255/255 gives 1 and this colour is opaque
		/// pure green.
		/// </summary>
		public static readonly Color colorLine01 = new Color(0, 255.0f/255, 0, 255.0f/255);
		public static readonly Color colorLine02 = new Color(0, 255.0f/255, 255.0f/255, 255.0f/255);
		/// <summary>
		/// 102/255 is about 0.4, so this colour has red 1, green 0.4 and blue 0.
		/// </summary>
		public static readonly Color colorLine03 = new Color(255.0f/255, 102.0f/255, 0, 255.0f/255);
		public static readonly Color colorLine04 = new Color(255.0f/255, 255.0f/255, 0, 255.0f/255);
		public static readonly Color colorLine05 = new Color(100.0f/255, 0, 255.0f/255, 255.0f/255);

		public static readonly float fReelSoundUnit = 10f; //收线速度为40时，这里就是4，高频发出收线击打声音

		/// <summary>
		/// Fifteen matches the count of points in vRetryLinePos below.
		/// </summary>
		public const int nLineNum = 15;
		/// <summary>
		/// Seven matches the length of both fRodBonePullStartRot and fRodBonePullEndRot, one entry
		/// per bone.
		/// </summary>
		public const int nRodBoneNum = 7;
		public const int nRodGuideNum = 6;
		public static readonly Vector3 vRodPullOffset = new Vector3(-0.2959485f, 3.15455f, 0.4550778f); //线轴相对于Rod0的绝对位置 负z前正y上正x左

		public static readonly float fRodRotY = 7.5f;
		public static readonly float fRodJerkRotZ = 90f; //左右摇晃时最大绕z角度
	
		public static readonly Vector3 vRodJerkLeftPos = new Vector3(-3f, 3.3f, -0.5f); //左右start end直接插值，没有贝塞尔曲线
		public static readonly Vector3 vRodJerkRightPos = new Vector3(3f, 3.3f, -0.5f);
		
		public static readonly Vector3 vRodInitPos = new Vector3(-0.260034f, 2.99f, 0.371f); //Rod的初始位置
		public static readonly Vector3 vRodInitRot = new Vector3(56.86566f, 8.031606f, 5.955992f); //Rod的初始角度
	
		public static readonly Vector3 vRodCastStartRot = new Vector3(9.88844f, 4.446205f, 359.9823f); //抛竿起始角度
		/// <summary>
		/// A Z of 359.98 degrees in the start rotation is about -0.02 degrees, so the cast turns
		/// mainly around X, from about 9.9 to 71.5 degrees.
		/// </summary>
		public static readonly Vector3 vRodCastEndRot = new Vector3(71.49638f, 0f, 0f); //抛竿终点角度
		public static readonly float fCastPointMaxHeight = 1f; //抛出点为抛竿最高点往上的这个距离。一般整个竿都升高这个距离。
		public static readonly float fCastPointMaxSpeed = 40f; //最高点的速度，40就是非常快了，会出现crack都不能动的。本来是1000吧，就是crack停在那的速度
		public static readonly float fCastLureDist = 9.12f; //誓死都要让抛出距离一致的。保证10m内都可以一次下水，十几米就不行了。
		
		public static readonly Vector3 vWatingLurePos = new Vector3(-0.2421961f, -0.3f, 9.139211f); //准备抛竿时，Tackle初始化位置，这个点是hack出来的，找到脱了的winlure位置，取个近似值。

		/// <summary>
		/// Only the first bone works near 270 degrees, falling to 230 in the end table; the other
		/// six bones stay between 1 and 17 degrees.
		/// </summary>
		public static readonly float[] fRodBonePullStartRot = {270f, 1f, 1f, 2.5f, 3f, 3.5f, 5f}; //建模bug，不过刚好串成一起了。。
		public static readonly float[] fRodBonePullEndRot = {230f, 15f, 13f, 12f, 17f, 15f, 12f}; //从小到大，有的为了模拟水流阻力变形后往回恢复，有的为了模拟刚好一根筷子，有的为了模拟倒大湖水势

		/// <summary>
		/// A parameterless Vector3 constructor yields (0, 0, 0).
		/// </summary>
		public static readonly Vector3 vReelButtonPos = new Vector3(); //不明白为什么模型的扭矩按钮是这个坐标
    /// <summary>
    /// Across these fifteen points X stays near -0.25, Y falls from about 3.18 to -0.14 and Z rises
    /// from about 2.25 to 8.99.
    /// </summary>
    public static readonly Vector3[] vRetryLinePos = {
        new Vector3(-0.2517123f, 3.181662f, 2.250092f), 
        new Vector3(-0.2514167f, 2.8623f, 2.743729f), 
        new Vector3(-0.2511204f, 2.554217f, 3.238569f), 
        new Vector3(-0.2508238f, 2.257829f, 3.734014f), 
        new Vector3(-0.250527f, 1.973309f, 4.229812f), 
        new Vector3(-0.25023f, 1.700724f, 4.725876f), 
        new Vector3(-0.2499328f, 1.440099f, 5.22218f), 
        new Vector3(-0.2496355f, 1.191449f, 5.718719f), 
        new Vector3(-0.2493381f, 0.9547845f, 6.215493f), 
        new Vector3(-0.2490405f, 0.7301165f, 6.712506f), 
        new Vector3(-0.2487428f, 0.517463f, 7.209743f), 
        new Vector3(-0.2484449f, 0.316844f, 7.707179f), 
        new Vector3(-0.2481469f, 0.1282255f, 8.20493f), 
        new Vector3(-0.2478484f, -0.04856512f, 8.703528f), 
        new Vector3(-0.2476755f, -0.1439164f, 8.992288f)
    };
		
		public static readonly float fLandingRodAngLimit = 0.9f; //0这个就是正对着嫌犯了，1就是和180度角没什么区别。导ui时增加了0.9，防止ui点到头上时，水上飞漫移。
		public static readonly float fReadyRodAngLimit = 0.5f; //尽量不让Tackle扫到附近的嫌犯。
		
		public static readonly float fAutoReelUnit = 1f; //速度的scale，不过抛竿收线和手动收线是两个参数，ReelSpeedX和TackleReelSpeed各设置就可以了。
		
		public static readonly float fDrivingMaxDist = 100f; //钓胃口的距离控制，要根据场景Scale来初始化
		/// <summary>
		/// The standard distance is one tenth of fDrivingMaxDist.
		/// </summary>
		public static readonly float fDrivingStdDist = 10f;
	
		public static readonly float fDamageConst = 10f;
}
