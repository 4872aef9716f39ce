using System.Collections.Generic;
using App.Strings;
using UnityEngine;

/// <summary>
/// 对象池管理类
/// </summary>
public static class PoolManager
{
    public static GameObject PoolRoot = null;

    /// <summary>
    /// 对象字典
    /// </summary>
    public static Dictionary<string, PoolData> Pools = null;

    /// <summary>
    /// 找不到池子时是否输出日志
    /// </summary>
    public static bool LogMisses;

    /// <summary>
    /// 初始化对象池
    /// </summary>
    public static void Initialize()
    {
        var temp = GameObject.Find(StringTable.livd());
        if (null == temp)
        {
            PoolRoot = new GameObject(StringTable.livd());
        }else
        {
            PoolRoot = temp;
        }
        // Pools stays null until this runs, so every other method here requires Initialize first.
        Pools = new Dictionary<string, PoolData>();
    }

    /// <summary>
    /// 工具-创建对象池
    /// </summary>
    ///<param name = "key"> 关键字 </param>
    ///<param name = "obj"> 对象池的物体 </param>
    /// <param name="maxNum">池子的容量</param>
    public static PoolData CreatePool(string key, GameObject obj, int maxNum)
    {
        // A new pool is built every call; an existing entry under the same key is replaced without
        // being disposed.
        var objPoolData = new PoolData();
        objPoolData.Initialize(obj, maxNum);
        // 将对象池加入字典，用字符串做映射   
        Pools[key] = objPoolData;
        // 返回创建好的对象池
        return objPoolData;
    }

    /// <summary>
    /// 工具-存在池子
    /// </summary>
    public static bool HasPool(string key)
    {
        return Pools.ContainsKey(key);
    }

    /// <summary>
    /// 加载物体
    /// </summary>
    /// <returns></returns>
    public static GameObject GetObject(string key)
    {
        // 判断字典中是否含有这个对象池
        if (!Pools.ContainsKey(key))
        {
            // A missing pool yields null rather than an exception, so callers must null-check.
            if (LogMisses)
            {
                Debug.Log(StringTable.live() + key);
            }
            return null;
        }
        // 返回字典中该键所映射的对象   
        return Pools[key].Spawn();
    }

    /// <summary>
    /// 回收对象
    /// </summary>
    ///<param name = "key"> 关键字 </param>
    ///<param name = "obj"> 回收物体 </param>
    public static void ReturnObject(string key, GameObject obj)
    {

        // 判断字典中是否存在，不存在销毁
        if (!Pools.ContainsKey(key))
        {
            if (LogMisses)
            {
                Debug.Log(StringTable.livf() + key + StringTable.livg());
            }
            // Objects with no matching pool are destroyed so they are never left orphaned in the
            // scene.
            Object.Destroy(obj);
            return;
        }
        // 将物体回收
        Pools[key].Despawn(obj);
    }

    public static void Reset()
    {
        // Disposal runs over a copy of the values, so the dictionary itself is never enumerated
        // while pools are torn down.
        List<PoolData> objList = new List<PoolData>();
        objList.AddRange(Pools.Values);
        for (var i = objList.Count - 1; i >= 0; i--)
        {
            var poolData = objList[i];
            objList.RemoveAt(i);
            poolData.Dispose();
        }
        // A fresh dictionary replaces the old one; pools created before Reset are no longer
        // reachable by key.
        Pools = new Dictionary<string, PoolData>();
    }


}
