using UnityEngine;
using System.Collections.Generic;

namespace CommonUnity3D.TalraRia.LoadUtil
{
	/// <summary>
	/// Ticks every running TalraRiaLoad once a frame, and unloads the bundles queued for unloading.
	/// It lives on a hidden object, so the player loop drives it.
	/// </summary>
	public class TalraRiaLoadUpdater : MonoBehaviour
	{
		private static TalraRiaLoadUpdater mInstance = null;
		private List<TalraRiaLoad> mUpdateList = new List<TalraRiaLoad>();
		private Dictionary<string, bool> mUnloadList = new Dictionary<string, bool>();
		
		public static TalraRiaLoadUpdater GetInstance()
		{
			if( mInstance == null )
			{
				GameObject go = new GameObject("TalraRiaLoadUpdater");
				DontDestroyOnLoad(go);
				mInstance = go.AddComponent<TalraRiaLoadUpdater>();
			}
			
			return mInstance;
		}
		
		public void AddToUpdateList(TalraRiaLoad load)
		{
			if( !load.IsFinshLoad() && !mUpdateList.Contains(load) )
			{
				mUpdateList.Add(load);
			}
		}
		
		public void AddToUnloadAssetBundleList(string name, bool isUnloadAll)
		{
			mUnloadList[name] = isUnloadAll;
		}
		
		void Update()
		{
			foreach( KeyValuePair<string, bool> pair in mUnloadList )
			{
				TalraRiaAssetBundleManager.GetInstance().UnloadAssetBundleImmediate( pair.Key, pair.Value );
			}
			mUnloadList.Clear();
			
			// A load that finishes inside its update is dropped on the same frame.
			foreach( TalraRiaLoad load in mUpdateList.ToArray() )
			{
				load.OnTalraRiaLoadUpdate();
				if( load.IsFinshLoad() )
				{
					mUpdateList.Remove(load);
				}
			}
		}
	}
}
