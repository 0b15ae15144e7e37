// Stand-in for PoolManager: named pools of spawned objects that are reused once despawned. A SpawnPool placed in a
// scene registers itself under its name.
using System.Collections.Generic;
using UnityEngine;

public static class PoolManager
{
	public static readonly Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool>();
}

public class SpawnPool : MonoBehaviour
{
	public string poolName;
	readonly Dictionary<Transform, Transform> prefabOf = new Dictionary<Transform, Transform>();
	readonly List<Transform> despawned = new List<Transform>();

	void Awake()
	{
		PoolManager.Pools[string.IsNullOrEmpty(poolName) ? gameObject.name : poolName] = this;
	}

	/// <summary>
	/// Places a despawned copy of the prefab, or a new one under the pool, and tells it OnSpawned.
	/// </summary>
	public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
	{
		despawned.RemoveAll(t => t == null);
		Transform inst = despawned.Find(t => prefabOf[t] == prefab);
		if (inst != null) {
			despawned.Remove(inst);
			inst.position = pos;
			inst.rotation = rot;
			inst.gameObject.SetActive(true);
		} else {
			inst = (Transform)Instantiate(prefab, pos, rot);
			inst.parent = transform;
			prefabOf[inst] = prefab;
		}
		inst.gameObject.SendMessage("OnSpawned", SendMessageOptions.DontRequireReceiver);
		return inst;
	}

	/// <summary>
	/// Tells the instance OnDespawned and puts it away, inactive, for the next Spawn.
	/// </summary>
	public void Despawn(Transform instance)
	{
		if (!instance.gameObject.activeSelf) return;
		instance.gameObject.SendMessage("OnDespawned", SendMessageOptions.DontRequireReceiver);
		instance.gameObject.SetActive(false);
		if (prefabOf.ContainsKey(instance)) despawned.Add(instance);
	}
}
