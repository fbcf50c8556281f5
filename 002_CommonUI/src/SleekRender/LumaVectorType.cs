namespace SleekRender
{
	/// <summary>
	/// Simple enumerator for the type of RGB-Luma conversion vector.
	/// </summary>
	public enum LumaVectorType
	{
		/// <summary>
		/// Standard uniform vector - each component has equal weight when calculating R+B+G
		/// </summary>
		Uniform,

		/// <summary>
		/// Vector used in the sRGB specification - in this vector green has the greatest weight.
		/// </summary>
		sRGB,

		/// <summary>
		/// Custom vector - as defined by the user
		/// </summary>
		Custom
	}
}
