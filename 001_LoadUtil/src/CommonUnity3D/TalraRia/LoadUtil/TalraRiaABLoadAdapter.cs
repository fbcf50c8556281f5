using UnityEngine;
using System.Collections.Generic;

namespace CommonUnity3D.TalraRia.LoadUtil
{
	/// <summary>
	/// Loads one AssetBundle from the load root, sync or async, and hands it to every callback that
	/// asked for it.
	/// </summary>
	public class TalraRiaABLoadAdapter
	{
		public delegate void TalraRiaLoadAdapterCallBack(AssetBundle ab);
		public delegate void LoadFinishCallBack(TalraRiaABLoadAdapter adapter);
		
		private static string mLoadRootPath = string.Empty;
		
		private string mURL;
		private AssetBundle mAssetBundle;
		private AssetBundleCreateRequest mRequest;
		private LoadFinishCallBack mFinishCallBack;
		private List<TalraRiaLoadAdapterCallBack> mCallBacks = new List<TalraRiaLoadAdapterCallBack>();
		private bool mIsDone;
		
		public bool LoadAsync;
		
		/// <summary>
		/// The folder under the data path that holds the bundles, e.g. "/StreamingAssets/Android".
		/// </summary>
		public static void SetLoadRootPath(string path)
		{
			mLoadRootPath = path;
		}
		
		public void SetFinishCallBack(LoadFinishCallBack callBack)
		{
			mFinishCallBack = callBack;
		}
		
		public void AddCallBack(TalraRiaLoadAdapterCallBack callBack)
		{
			if( callBack != null )
			{
				mCallBacks.Add( callBack );
			}
		}
		
		public void Load(string name, TalraRiaLoadAdapterCallBack callBack)
		{
			mURL = name;
			AddCallBack( callBack );
			string path = Application.dataPath + mLoadRootPath + "/" + name;
			if( LoadAsync )
			{
				mRequest = AssetBundle.LoadFromFileAsync( path );
			}else
			{
				mAssetBundle = AssetBundle.LoadFromFile( path );
				Finish();
			}
		}
		
		public void OnAdapterUpdate()
		{
			if( !mIsDone && mRequest != null && mRequest.isDone )
			{
				mAssetBundle = mRequest.assetBundle;
				mRequest = null;
				Finish();
			}
		}
		
		private void Finish()
		{
			mIsDone = true;
			if( mFinishCallBack != null )
			{
				mFinishCallBack( this );
			}
		}
		
		public float GetProgress()
		{
			if( mIsDone )
			{
				return 1.0f;
			}
			return mRequest != null ? mRequest.progress : 0;
		}
		
		public AssetBundle GetAssetBundle()
		{
			return mAssetBundle;
		}
		
		public string GetURL()
		{
			return mURL;
		}
		
		public void DispatchCallBack()
		{
			TalraRiaLoadAdapterCallBack[] callBacks = mCallBacks.ToArray();
			mCallBacks.Clear();
			foreach( TalraRiaLoadAdapterCallBack callBack in callBacks )
			{
				callBack( mAssetBundle );
			}
		}
		
		/// <summary>
		/// Drops the callbacks. The bundle itself belongs to TalraRiaAssetBundleManager's cache.
		/// </summary>
		public void Dispose()
		{
			mCallBacks.Clear();
			mRequest = null;
		}
	}
}
