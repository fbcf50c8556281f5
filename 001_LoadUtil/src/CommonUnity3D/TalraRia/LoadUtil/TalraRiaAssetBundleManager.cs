using UnityEngine;
using CommonLang;
using System;
using System.Collections.Generic;

namespace CommonUnity3D.TalraRia.LoadUtil
{
	/// <summary>
	/// Process-wide cache of loaded AssetBundles keyed by name. mLoadTaskMap holds loads still in
	/// flight, so callers asking for the same bundle share one adapter.
	/// </summary>
	public class TalraRiaAssetBundleManager
	{
		private static TalraRiaAssetBundleManager mInstance = null;
		private Dictionary<string, AssetBundle> mABMap;
		private Dictionary<string, TalraRiaABLoadAdapter> mLoadTaskMap;
		
		private TalraRiaAssetBundleManager()
		{
			// The constructor stores itself here, which is why GetInstance can discard the result
			// of new.
			mInstance = this;
			Init();
		}
		
		private void Init()
		{
			mABMap = new Dictionary<string, UnityEngine.AssetBundle>();
			mLoadTaskMap = new Dictionary<string, TalraRiaABLoadAdapter>();
		}
		
		public void Dispose()
		{
			CleanAssetBundleMap(true);
			mInstance = null;
		}
		
		public static TalraRiaAssetBundleManager GetInstance()
		{
			if( mInstance == null )
			{
				new TalraRiaAssetBundleManager();
			}
			
			return mInstance;
		}
		
		/// <summary>
		/// 加载AssetBundle资源
		/// </summary>
		/// <param name="name">
		/// 给定AssetBundle的标识 <see cref="System.String"/>
		/// </param>
		/// <param name="callBack">
		/// 回调函数 <see cref="TalraRiaABLoadAdapter.TalraRiaLoadAdapterCallBack"/>
		/// </param>
		/// <param name="async">
		/// 是否异步请求资源 <see cref="System.Boolean"/>
		/// </param>
		/// <returns>
		/// 返回Adapter的具体的类型，如果资源已经在Map中，直接触发callBack，返回null。<see cref="TalraRiaABLoadAdapter"/>
		/// </returns>
		public TalraRiaABLoadAdapter GetAssetBundle(string name, TalraRiaABLoadAdapter.TalraRiaLoadAdapterCallBack callBack, bool async = true)
		{
			if( mABMap.ContainsKey(name) )
			{
				// A cached bundle with a null callBack does nothing and returns null.
				if( callBack != null )
				{
					callBack( mABMap[name] );
					return null;
				}
			}else{
				// A second request for a bundle still loading joins the existing adapter's
				// callback queue. Only the first caller gets the adapter back.
				if(mLoadTaskMap.ContainsKey(name))
				{
					mLoadTaskMap[name].AddCallBack( callBack );
					return null;
				}
				TalraRiaABLoadAdapter adapter = new TalraRiaABLoadAdapter(  );
				
				adapter.LoadAsync = async;
				// The adapter is registered before Load starts, so OnAdapterFinish can find and
				// remove it whenever it fires.
				mLoadTaskMap.Add(name, adapter);
				adapter.SetFinishCallBack( new TalraRiaABLoadAdapter.LoadFinishCallBack( OnAdapterFinish ) );
				adapter.Load( name, callBack );
				
				return adapter;
			}
			
			return null;
		}
		
		/// <summary>
		/// 在缓存列表里面获取一个AB
		/// </summary>
		/// <param name="name">
		/// 给定AB的标识 <see cref="System.String"/>
		/// </param>
		/// <returns>
		/// 返回的AssetBundle <see cref="AssetBundle"/>
		/// </returns>
		public AssetBundle GetAssetBundle(string name)
		{
			if( mABMap.ContainsKey(name) )
			{
				return mABMap[name];
			}
			
			return null;
		}
		
		/// <summary>
		/// 将指定的AB添加到缓存列表
		/// </summary>
		/// <param name="name">
		/// 指定的AB的标识 <see cref="System.String"/>
		/// </param>
		/// <param name="ab">
		/// 指定的AB <see cref="AssetBundle"/>
		/// </param>
		/// <returns>
		/// 添加是否成功的标识 <see cref="System.Boolean"/>
		/// </returns>
		public bool AddAssetBundle(string name, AssetBundle ab)
		{
			if(!string.IsNullOrEmpty(name) && ab != null)
			{
				// Dictionary.Add throws if the name is already cached.
				mABMap.Add( name, ab );
				return true;
			}else
			{
				Debug.Log("TalraRiaAssetBundleManager AddAssetBundle Error: Invaild Data");
			}
			
			return false;
		}
		
		
		/// <summary>
		/// 释放指定的AB，在当前帧不会有效，下一帧开始更新有效
		/// </summary>
		/// <param name="name">
		/// 指定的AB的标识 <see cref="System.String"/>
		/// </param>
		/// <param name="isUnloadAll">
		/// 是否Unload AB中加载过的资源 <see cref="System.Boolean"/>
		/// </param>
		public void UnloadAssetBundle( string name, bool isUnloadAll )
		{
			TalraRiaLoadUpdater.GetInstance().AddToUnloadAssetBundleList( name, isUnloadAll );
		}
		
		/// <summary>
		/// 立即释放指定的AB
		/// </summary>
		/// <param name="name">
		/// 指定的AB的标识 <see cref="System.String"/>
		/// </param>
		/// <param name="isUnloadAll">
		/// 是否Unload AB中加载过的资源 <see cref="System.Boolean"/>
		/// </param>
		public void UnloadAssetBundleImmediate( string name, bool isUnloadAll )
		{
			AssetBundle ab = null;
			if( mABMap.TryGetValue( name, out ab ) && ab != null )
			{
				ab.Unload( isUnloadAll );
				mABMap.Remove( name );
			}
		}
		
		/// <summary>
		/// 释放资源缓存中所有的AB
		/// </summary>
		/// <param name="isUnloadAll">
		/// 是否Unload AB中加载过的资源 <see cref="System.Boolean"/>
		/// </param>
		public void CleanAssetBundleMap( bool isUnloadAll )
		{
			// Bundles are unloaded inside the loop and the map is cleared after, so the dictionary
			// is never modified while it is being enumerated.
			foreach( KeyValuePair<string, AssetBundle> pair in mABMap )
			{
				if(pair.Value != null)
				{
					pair.Value.Unload( isUnloadAll );
				}
			}
			
			mABMap.Clear();
		}
		
		private void OnAdapterFinish(TalraRiaABLoadAdapter adapter)
		{
			// Failed loads are not cached, so a later request starts a fresh load.
			if( adapter.GetAssetBundle() != null )
			{
				mABMap.Add( adapter.GetURL(), adapter.GetAssetBundle() );
			}
			if(mLoadTaskMap.ContainsKey(adapter.GetURL()))
			{
				mLoadTaskMap.Remove(adapter.GetURL());
			}else
			{
				Debug.Log("TalraRiaAssetBundleManager can not find Adapter");
			}
			// Callbacks run after the cache and task map are updated. A callback that asks for the
			// same name then hits the cache instead of joining a finished adapter.
			adapter.DispatchCallBack();
		}
		
		public bool ContainsBundle(string name)
		{
			return mABMap.ContainsKey(name);
		}
	}
}
