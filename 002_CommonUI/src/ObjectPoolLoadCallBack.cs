/*
 * Two load callbacks that pass an error string with either the loaded object or pool data.
 */
using System;

public delegate void  ObjectPoolLoadCallBack(string error, UnityEngine.Object target); 

public delegate void  ObjectPoolDataLoadCallBack(string error, ObjectPoolData objectPoolData); 
