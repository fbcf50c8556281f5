/*
 * Loads a named object of a given type from an asset bundle in two stages and reports the result
 * through a callback. Load asks TalraRiaAssetBundleManager for the bundle and registers with
 * TalraRiaLoadUpdater, which calls OnTalraRiaLoadUpdate each frame. Each frame, that update either
 * advances the bundle adapter, if this load started it, or polls the async AssetBundleRequest.
 * When the bundle arrives, OnLoadABCallBack either reports failure or calls LoadAsset, which loads
 * the object synchronously or asynchronously and hands the result to the caller in a
 * TalraRiaLoadCallBackArg. mHasDone gates all polling, and mIsStop suppresses the callbacks after
 * Stop.
 */
using UnityEngine;
using System;

namespace CommonUnity3D.TalraRia.LoadUtil
{
    /// <summary>
    /// Loads one asset in two phases: first its bundle through TalraRiaAssetBundleManager, then the
    /// asset from that bundle. TalraRiaLoadUpdater polls it each frame.
    /// </summary>
    public class TalraRiaLoad
    {
        protected LoadStatus mLoadStatus;

        protected TalraRiaLoadCallBack mLoadCallBack;

        protected string mUrl;

        protected string mObjName;

        protected Type mObjType;

        /// <summary>
        /// Non-null only when this load created the bundle load task; it stays null when the bundle
        /// was already cached or another load was already fetching it, because the manager then
        /// returns null.
        /// </summary>
        protected TalraRiaABLoadAdapter mAdapter;

        /// <summary>
        /// Set only in the asynchronous asset phase; update and progress code read it only when
        /// mLoadObjAsync is true and status is LoadAsset.
        /// </summary>
        protected AssetBundleRequest mABRequest;

        protected bool mHasDone;

        protected bool mDispose;

        protected bool mIsStop;

        protected bool mLoadObjAsync;

        protected object mUserData;

        public delegate void TalraRiaLoadCallBack(TalraRiaLoadCallBackArg arg);
		
		/// <summary>
		/// Count of trailing characters cut from the url's last segment to form the object name in
		/// the constructor that takes no object name.
		/// </summary>
		private const int AB_SUFFIX_LEN = 13;
		
		public TalraRiaLoad(string url, Type objectType, string objectName, TalraRiaLoadCallBack callBack)
        {
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(objectName) || callBack == null)
            {
                // On invalid arguments the fields stay unset, but the instance is still created,
                // with a null url and callback.
                Debug.Log("TalraRiaLoad: load arg can not be null or empty");
                return;
            }

            mUrl = url;
            mObjType = objectType;
            mObjName = objectName;
            mLoadCallBack = callBack;
        }
		
		public TalraRiaLoad(string url, Type objectType, TalraRiaLoadCallBack callBack)
        {
            if (string.IsNullOrEmpty(url) || callBack == null)
            {
                Debug.Log("TalraRiaLoad: load arg can not be null or empty");
                return;
            }
			
			string objectName = null;
			
			// Example: a url of length 30 whose last '/' is at index 9 gives index 10 and length
			// 30 - 10 - 13 = 7, so the name is characters 10 to 16. With no '/', index is 0; a
			// last segment shorter than 13 characters makes Substring throw.
			int index = url.LastIndexOf('/') + 1;
			int length = url.Length - index - AB_SUFFIX_LEN;
			
			objectName = url.Substring(index, length);
            mUrl = url;
            mObjType = objectType;
            mObjName = objectName;
            mLoadCallBack = callBack;
        }

        public virtual void SetUserData(object obj)
        {
            mUserData = obj;
        }

        public virtual void Load(bool loadABAsync = true, bool loadUnityObjAsync = true)
        {
            mLoadObjAsync = loadUnityObjAsync;

            // Status is set before asking for the bundle because a cached bundle fires
            // OnLoadABCallBack inside this call, which can move status on to LoadAsset; setting it
            // afterwards would overwrite that.
            ChangeStatus(LoadStatus.LoadAssetBundle);
            mAdapter = TalraRiaAssetBundleManager.GetInstance().GetAssetBundle(mUrl, OnLoadABCallBack, loadABAsync);

            // Registered in every case; if the load already finished synchronously, updates return
            // at once because mHasDone is set.
            TalraRiaLoadUpdater.GetInstance().AddToUpdateList(this);
        }

        public virtual void Stop()
        {
            // A load still driving its bundle adapter keeps updating it for loads that joined it;
            // otherwise marking the load done makes updates return early. The mIsStop checks
            // suppress the callbacks.
            mIsStop = true;
            if (mLoadStatus != LoadStatus.LoadAssetBundle || mAdapter == null)
            {
                mHasDone = true;
            }
        }

        public virtual void Dispose()
        {
            if (mDispose)
            {
                return;
            }

            mUserData = null;
            mABRequest = null;
            // Marking done makes OnTalraRiaLoadUpdate return early and GetProgress report 1.
            mHasDone = true;

            if (mAdapter != null)
            {
                mAdapter.Dispose();
                mAdapter = null;
            }
        }

        public virtual void OnTalraRiaLoadUpdate()
        {
            if (mHasDone)
            {
                return;
            }

            // Only the load that owns the adapter advances it; loads that joined an existing task
            // wait here with a null adapter until the shared adapter dispatches their callback.
            if (mLoadStatus == LoadStatus.LoadAssetBundle && mAdapter != null)
            {
                mAdapter.OnAdapterUpdate();
            }
            else if (mLoadStatus == LoadStatus.LoadAsset && mLoadObjAsync && mABRequest.isDone)
            {
                OnABRequestDone();
            }
        }

        public bool IsFinshLoad()
        {
            return mHasDone;
        }

        public virtual float GetProgress()
        {
            if (mHasDone)
            {
                return 1.0f;
            }

            if (mLoadStatus == LoadStatus.LoadAssetBundle && mAdapter != null)
            {
                // The bundle phase fills the first half: adapter progress 0.6 gives 0.3.
                return mAdapter.GetProgress() * 0.5f;
            }
            else if (mLoadStatus == LoadStatus.LoadAsset)
            {
                if (mLoadObjAsync)
                {
                    // The asset phase fills the second half: request progress 0.4 gives (1 + 0.4)
                    // * 0.5 = 0.7.
                    return (1.0f + mABRequest.progress) * 0.5f;
                }

                if (mHasDone)
                {
                    return 1.0f;
                }

                return 0.5f;
            }

            return 0;
        }

        /// <summary>
        /// The base version returns no bundle; derived loaders can override it.
        /// </summary>
        protected virtual AssetBundle GetAssetBundle()
        {
            return null;
        }

        protected void ChangeStatus(LoadStatus status)
        {
            mLoadStatus = status;
        }

        private void LoadAsset(AssetBundle ab)
        {
            if (mIsStop)
            {
                return;
            }

            if (mLoadObjAsync)
            {
                mABRequest = ab.LoadAssetAsync(mObjName, mObjType);
            }
            else
            {
                // The synchronous path reports the result before status is set to LoadAsset;
                // mHasDone is already true by then, which keeps the updater from polling.
                OnLoadUnityObjDone(ab.LoadAsset(mObjName, mObjType));
            }
            ChangeStatus(LoadStatus.LoadAsset);
        }

        private void OnLoadUnityObjDone(UnityEngine.Object obj)
        {
            if (mIsStop)
            {
                return;
            }

            mHasDone = true;
            ChangeStatus(LoadStatus.Null);

            if (mLoadCallBack != null)
            {
                TalraRiaLoadCallBackArg arg = new TalraRiaLoadCallBackArg();
                arg.asset = obj;
                // Success means only that a non-null object came back; a missing name or
                // mismatched type yields null and a failed result.
                arg.IsSuccess = (arg.asset != null) ? true : false;
                if (!arg.IsSuccess)
                {
                    Debug.Log("TalraRiaLoad LoadAssetFailed asset is null : " + mObjName);
                }
                arg.url = this.mUrl;
                arg.objectName = this.mObjName;
                arg.userData = mUserData;
                mLoadCallBack(arg);

                // Clearing the callback ensures the caller is notified at most once.
                mLoadCallBack = null;
            }
        }

        private void OnABRequestDone()
        {
            if (mIsStop)
            {
                return;
            }

            mHasDone = true;
            ChangeStatus(LoadStatus.Null);

            if (mLoadCallBack != null)
            {
                TalraRiaLoadCallBackArg arg = new TalraRiaLoadCallBackArg();
                arg.asset = mABRequest.asset;
                arg.IsSuccess = (arg.asset != null) ? true : false;
                if (!arg.IsSuccess)
                {
                    Debug.Log("TalraRiaLoad LoadAssetFailed asset is null : " + mObjName);
                }
                arg.url = this.mUrl;
                arg.objectName = this.mObjName;
                arg.userData = mUserData;
                mLoadCallBack(arg);

                mLoadCallBack = null;
            }
        }

        private void OnLoadABCallBack(AssetBundle ab)
        {
            if (mIsStop)
            {
                // A stopped load is still marked done so the updater stops polling it once the
                // shared bundle arrives.
                mHasDone = true;
                return;
            }
            if (ab == null)
            {
                Debug.Log("OnLoadCallBack AssetBundle is null url: " + mUrl);

                mHasDone = true;

                if (mLoadCallBack != null)
                {
                    // The failure result carries no asset, only the url, object name and user
                    // data.
                    TalraRiaLoadCallBackArg arg = new TalraRiaLoadCallBackArg();
                    arg.IsSuccess = false;
                    arg.url = this.mUrl;
                    arg.objectName = this.mObjName;
                    arg.userData = mUserData;
                    mLoadCallBack(arg);

                    mLoadCallBack = null;
                }

                return;
            }
            LoadAsset(ab);
        }

        /// <summary>
        /// Null is both the initial state and the state after the asset result is reported.
        /// </summary>
        protected enum LoadStatus
        {
            Null,
            LoadAssetBundle,
            LoadAsset,
        }
    }
}
