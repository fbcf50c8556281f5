/*
 * Loads a pooled object by resource name for Lua and hands it to a Lua callback after parenting it
 * under the given GameObject. On a load error, the error is logged and the callback is not called.
 * If the parent is null, the loaded object is destroyed instead. The first two methods differ only
 * in the pool type they request.
 */
using UnityEngine;
using SLua;

public static class  ResManLua{

	public static  void LoadGameObject(string resName, LuaFunction callback, GameObject parent)
	{    
		ObjectPoolMgr.Instance.Load(resName, (error,target) =>
		{
			if (error != null)
			{
				Debuger.LogError(error);
			}
			else
			{
				if(parent == null)
				{
					Debuger.LogWarning(" parent is null !");
					Object.Destroy(target);
					return ;
				}
			
				GameObject go = target as GameObject;
				go.transform.parent = parent.transform;
				callback.call(go);
			}
		},ObjectPoolType.ENEMY);
	}


	public static  void LoadGameObjectConstant(string resName, LuaFunction callback, GameObject parent)
	{    
		ObjectPoolMgr.Instance.Load(resName, (error,target) =>
		{
			if (error != null)
			{
				Debuger.LogError(error);
			}
			else
			{
				if(parent == null)
				{
					Debuger.LogWarning(" parent is null !");
					Object.Destroy(target);
					return ;
				}
		
				GameObject go = target as GameObject;
				go.transform.parent = parent.transform;
				callback.call(go);
			}
		},ObjectPoolType.CONSTANT);
	}

	public static  void PreLoadGameObject(string resName, LuaFunction callback)
	{    
		ObjectPoolMgr.Instance.LoadObjecPoolData(resName,(error,target) =>{
			// Called with no arguments and whether or not the load failed.
			callback.call();
		},ObjectPoolType.ENEMY);
	}
}
