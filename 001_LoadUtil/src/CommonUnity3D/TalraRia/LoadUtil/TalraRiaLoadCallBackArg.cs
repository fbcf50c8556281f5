/*
 * Carries a load's outcome, its source and the caller's own data to a load callback.
 */
namespace CommonUnity3D.TalraRia.LoadUtil
{
	public class TalraRiaLoadCallBackArg
	{
		public UnityEngine.Object asset;
		public bool IsSuccess;
		public string url;
		public string objectName;
		public object userData;
	}
}
