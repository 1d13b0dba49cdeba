// Stand-in for Path-o-logical Games' PoolManager: named SpawnPools that spawn instances of named prefabs,
// reusing despawned ones. The host registers how each prefab is built (RegisterPrefab); a pool enters
// PoolManager.Pools when constructed. Instances are named like PoolManager's: "Card(Clone)001", ...
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool>();
	}

	public class SpawnPool
	{
		private class Prefab
		{
			public Func<Transform> build;
			public Vector3 localPosition, localScale;   // as first built, restored on reuse
			public int made;
		}

		public readonly string poolName;
		/// <summary>Where despawned instances are parked (the pool's own object), as PoolManager does.</summary>
		public Transform group;
		private readonly Dictionary<string, Prefab> prefabs = new Dictionary<string, Prefab>();
		private readonly Dictionary<Transform, string> spawned = new Dictionary<Transform, string>(ReferenceEqualityComparer.Instance);
		private readonly List<KeyValuePair<Transform, string>> despawned = new List<KeyValuePair<Transform, string>>();

		public SpawnPool(string poolName)
		{
			this.poolName = poolName;
			PoolManager.Pools[poolName] = this;
		}

		/// Host hook: how the prefab called name is built (a new, active root Transform each call).
		public void RegisterPrefab(string name, Func<Transform> build)
		{
			prefabs[name] = new Prefab { build = build };
		}

		/// Number of instances currently spawned (not despawned).
		public int Count { get { return spawned.Count; } }

		public Transform Spawn(string prefabName, Transform parent)
		{
			Prefab prefab;
			if (!prefabs.TryGetValue(prefabName, out prefab))
				throw new ArgumentException("SpawnPool " + poolName + ": no prefab named " + prefabName);
			Transform inst = null;
			for (int i = 0; i < despawned.Count && inst == null; i++)
			{
				if (despawned[i].Value != prefabName || despawned[i].Key == null) continue;   // null: destroyed
				inst = despawned[i].Key;
				despawned.RemoveAt(i);
			}
			if (inst == null)
			{
				inst = prefab.build();
				if (prefab.made == 0) { prefab.localPosition = inst.localPosition; prefab.localScale = inst.localScale; }
				prefab.made++;
				inst.name = prefabName + "(Clone)" + prefab.made.ToString("000");
			}
			inst.SetParent(parent, false);
			inst.localPosition = prefab.localPosition;
			inst.localScale = prefab.localScale;
			inst.gameObject.SetActive(true);
			spawned[inst] = prefabName;
			return inst;
		}

		public Transform Spawn(string prefabName, Vector3 pos, Quaternion rot, Transform parent)
		{
			Transform inst = Spawn(prefabName, parent);
			inst.position = pos;
			inst.rotation = rot;
			return inst;
		}

		/// Parks the instance inactive under the pool's group, ready for reuse.
		public void Despawn(Transform instance)
		{
			string prefabName;
			instance.gameObject.SetActive(false);
			if (group != null) instance.parent = group;
			if (!spawned.TryGetValue(instance, out prefabName)) return;
			spawned.Remove(instance);
			despawned.Add(new KeyValuePair<Transform, string>(instance, prefabName));
		}

		public void DespawnAll()
		{
			foreach (Transform inst in new List<Transform>(spawned.Keys))
				Despawn(inst);
		}
	}
}
