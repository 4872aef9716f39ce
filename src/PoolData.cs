using UnityEngine;
using System;
using System.Collections.Generic;

using App.Strings;
#if UNITY_EDITOR
using UnityEditor;
#endif

[Serializable]
public class PoolData
{
    public string PoolName;
    public GameObject PoolRoot;
    public List<GameObject> InactiveObjects;
    public List<GameObject> ActiveObjects;
    public bool CanGrow;
	public bool CanRecycle;
	private GameObject _source;
	private GameObject _temp;

	public List<string> Tags;

	public PoolData()
	{
		this.PoolName = string.Empty;
		this.CanRecycle = true;
        this.Tags = new List<string>(){ StringTable.GetPoolTag1(),StringTable.GetPoolTag2(),StringTable.GetText48(),StringTable.GetPoolTag4(),StringTable.GetPoolTag4() }; 
    }

	public void Initialize(GameObject srcObject, int num)
    {
        this.PoolRoot = new GameObject(srcObject.name + StringTable.GetPoolRootSuffix());
		this.InactiveObjects = new List<GameObject>();
        this.ActiveObjects = new List<GameObject>();
		this._source = GameObject.Instantiate(srcObject) as GameObject;
        TransformExtensions.AttachTo(this._source.transform, this.PoolRoot);
        MakeInstantiate(this._source);
		for (int i = 0; i < num - 1; ++i)
        {
            MakeInstantiate(this._source);
        }
		PoolRoot.SetActive(false);
	}

    private void MakeInstantiate(GameObject origin)
    {
        this._temp = GameObject.Instantiate(origin) as GameObject;
        this._temp.name = this._source.name;
        TransformExtensions.AttachTo(this._temp.transform, this.PoolRoot);
        this.InactiveObjects.Add(this._temp);
    }

	public GameObject Spawn()
	{
		GameObject newObj = null;
		if (this.InactiveObjects.Count == 0)
		{
			if (this.CanGrow)
			{
			    this.MakeInstantiate(this._source);
				return Spawn();
			}
			else if (this.CanRecycle)
			{
				this.Despawn(this.ActiveObjects[0]);
				return Spawn();
			}
		}
		else
		{
			newObj = this.InactiveObjects[0];
			this.InactiveObjects.RemoveAt(0);
		}
		if (newObj != null)
		{
			newObj.transform.parent = null;
			newObj.SetActive(true);
			this.ActiveObjects.Add(newObj);
		}
		return newObj;
	}
	
	public void Despawn(GameObject obj)
	{
		this.ActiveObjects.Remove(obj);
        TransformExtensions.AttachTo(obj.transform, this.PoolRoot);
        obj.SetActive(false);
		this.InactiveObjects.Add(obj);
	}

	public void Dispose()
	{
        for (int i = this.ActiveObjects.Count - 1; i >= 0; --i)
	    {
			Despawn(this.ActiveObjects[i]);
	    }
		UnityEngine.Object.Destroy(this.PoolRoot);
	}
}
