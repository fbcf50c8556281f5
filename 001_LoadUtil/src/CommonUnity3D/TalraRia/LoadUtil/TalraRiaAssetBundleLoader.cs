/*
 * Holds the load mode in one static field that SetLoadType overwrites; the enum has a single
 * value, ABLoad, which is also the starting mode.
 */
namespace CommonUnity3D.TalraRia.LoadUtil
{
	public static class TalraRiaAssetBundleLoader
	{
		public enum TalraRiaLoadType
		{
			ABLoad,
		}
		
		private static TalraRiaLoadType mLoadType = TalraRiaLoadType.ABLoad;
		
		public static void SetLoadType(TalraRiaLoadType type)
		{
			mLoadType = type;
		}
	}
}
