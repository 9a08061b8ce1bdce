/*
 * Pools particle effects by numeric id. Prefabs are loaded asynchronously through PackageManager
 * into a static cache, and Play then spawns or reuses instances under a given parent. Each
 * instance is an empty holder GameObject carrying this component, with a copy of the cached object
 * as its child, and it is tracked in a per-id list. Stop(id) only deactivates holders so a later
 * Play can reactivate them, while the parameterless Stop destroys every holder. Playback is gated
 * by a static flag that starts false, so nothing plays until SwitchParticle(true) is called.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

public class CGParticleManager : MonoBehaviour
{
	/// <summary>
	/// Drops this holder from its id's list so the pool does not keep destroyed entries.
	/// </summary>
	private void OnDestroy()
	{
		List<CGParticleManager> list;
		if (CGParticleManager.particleTable.TryGetValue(this.particleId, out list))
		{
			list.Remove(this);
		}
	}

	public static GameObject particleRoot
	{
		get
		{
			// Unity's overloaded null check is also true for a destroyed object, so the lookup
			// runs again in that case.
			if (CGParticleManager.m_ParticleRoot == null)
			{
				CGParticleManager.m_ParticleRoot = GameObject.Find("Effects");
			}
			return CGParticleManager.m_ParticleRoot;
		}
	}

	/// <summary>
	/// A call with the current value returns early; disabling first destroys every tracked instance
	/// through Stop().
	/// </summary>
	public static void SwitchParticle(bool enable)
	{
		if (CGParticleManager.enableParticle == enable)
		{
			return;
		}
		if (!enable)
		{
			CGParticleManager.Stop();
		}
		CGParticleManager.enableParticle = enable;
		Debug.LogError("==============>enable =" + CGParticleManager.enableParticle.ToString());
	}

	public static void Load(ushort particleId, LuaFunction callback)
	{
		// The asset name handed to LoadCallback is parsed back into the id, so it is the id's
		// decimal string, for example "12" for id 12.
		PackageManager.LoadAsset(particleId.ToString(), "", new PackageManager.LoadAssetCallback(CGParticleManager.LoadCallback), new object[]
		{
			callback
		}, true, true);
	}

	private static void LoadCallback(string assetName, UnityEngine.Object asset, object[] parameters)
	{
		if (asset == null)
		{
			return;
		}
		// The cache holds an instantiated copy, not the loaded asset, and Play later instantiates
		// from that copy.
		GameObject item = GameObject.Instantiate<GameObject>(asset as GameObject);
		ushort key = ushort.Parse(assetName);
		CGParticleManager.particleCache[key] = item;
		if (parameters == null)
		{
			return;
		}
		// The Lua callback runs once and is then disposed; null parameters or any other type in
		// the first slot skip it.
		if (parameters[0] is LuaFunction)
		{
			LuaFunction luaFunction = parameters[0] as LuaFunction;
			luaFunction.Call();
			luaFunction.Dispose();
			luaFunction = null;
		}
	}

	public static void PreLoad(ushort particleId)
	{
		// Unlike Load, preloading skips ids that are already cached.
		if (CGParticleManager.particleCache.ContainsKey(particleId))
		{
			return;
		}
		PackageManager.LoadAsset(particleId.ToString(), "", new PackageManager.LoadAssetCallback(CGParticleManager.ParticlePreLoadCallback), null, true, true);
	}

	private static void ParticlePreLoadCallback(string assetName, UnityEngine.Object asset, object[] parameters)
	{
		if (asset == null)
		{
			return;
		}
		GameObject value = GameObject.Instantiate<GameObject>(asset as GameObject);
		ushort key = ushort.Parse(assetName);
		CGParticleManager.particleCache[key] = value;
	}

	public static void PlayLoop(ushort particleId, Transform parent)
	{
		CGParticleManager.Play(particleId, true, parent, Vector3.zero, Quaternion.identity, -1, null);
	}

	public static void Play(ushort particleId, Transform parent)
	{
		CGParticleManager.Play(particleId, false, parent, Vector3.zero, Quaternion.identity, -1, null);
	}

	public static void Play(ushort particleId, Transform parent, Vector3 position)
	{
		CGParticleManager.Play(particleId, false, parent, position, Quaternion.identity, -1, null);
	}

	public static void Stop()
	{
		using (Dictionary<ushort, List<CGParticleManager>>.ValueCollection.Enumerator enumerator = CGParticleManager.particleTable.Values.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				List<CGParticleManager> list = enumerator.Current;
				// Runs backwards over each list; Destroy is deferred, so OnDestroy runs after the
				// table is cleared and finds no list.
				for (int i = list.Count - 1; i >= 0; i--)
				{
					CGParticleManager.Stop(list[i].particleId);
					GameObject.Destroy(list[i].gameObject);
				}
			}
		}
		CGParticleManager.particleTable.Clear();
	}

	public static void Stop(ushort particleId)
	{
		if (CGParticleManager.particleTable.ContainsKey(particleId))
		{
			for (int i = CGParticleManager.particleTable[particleId].Count - 1; i >= 0; i--)
			{
				CGParticleManager.particleTable[particleId][i].gameObject.SetActive(false);
			}
		}
	}

	public static void Stop(ushort particleId, Transform parent)
	{
		if (CGParticleManager.particleTable.ContainsKey(particleId))
		{
			for (int i = CGParticleManager.particleTable[particleId].Count - 1; i >= 0; i--)
			{
				// Only holders whose direct parent is the given transform are deactivated.
				if (CGParticleManager.particleTable[particleId][i].transform.parent == parent)
				{
					CGParticleManager.particleTable[particleId][i].gameObject.SetActive(false);
				}
			}
		}
	}

	private static void Play(ushort particleId, bool loop, Transform parent, Vector3 position, Quaternion rotation, int layer = -1, Vector3[] path = null)
	{
		// Returns before any loading, so a disabled state also skips filling the cache.
		if (!CGParticleManager.enableParticle)
		{
			return;
		}
		GameObject particlePrefab;
		// On a cache miss, the arguments are boxed in a fixed order that ParticleLoadCallback
		// unpacks by index, and Play is re-entered once the cache is filled.
		if (!CGParticleManager.particleCache.TryGetValue(particleId, out particlePrefab))
		{
			PackageManager.LoadAsset(particleId.ToString(), "", new PackageManager.LoadAssetCallback(CGParticleManager.ParticleLoadCallback), new object[]
			{
				particleId,
				loop,
				parent,
				position,
				rotation,
				layer,
				path
			}, true, true);
			return;
		}
		List<CGParticleManager> list;
		CGParticleManager cgparticleManager;
		if (CGParticleManager.particleTable.TryGetValue(particleId, out list))
		{
			using (List<CGParticleManager>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					CGParticleManager particle = enumerator.Current;
					// The first holder deactivated by a Stop call is reused: it is reparented,
					// repositioned and reactivated instead of being created again.
					if (!particle.gameObject.activeSelf)
					{
						cgparticleManager = particle;
						cgparticleManager.transform.SetParent(parent);
						cgparticleManager.transform.localPosition = position;
						cgparticleManager.transform.localRotation = rotation;
						cgparticleManager.gameObject.SetActive(true);
						return;
					}
				}
			}
		}
		else
		{
			// The first Play for an id creates and registers its list.
			list = new List<CGParticleManager>();
			CGParticleManager.particleTable[particleId] = list;
		}
		cgparticleManager = new GameObject
		{
			name = particleId.ToString()
		}.AddComponent<CGParticleManager>();
		cgparticleManager.particleId = particleId;
		cgparticleManager.transform.SetParent(parent);
		cgparticleManager.transform.localPosition = position;
		cgparticleManager.transform.localRotation = rotation;
		// The copy sits at the holder's origin, so the holder's transform alone places the effect.
		GameObject particleObject = GameObject.Instantiate<GameObject>(particlePrefab);
		particleObject.transform.SetParent(cgparticleManager.transform);
		particleObject.transform.localPosition = Vector3.zero;
		particleObject.transform.localRotation = Quaternion.identity;
		list.Add(cgparticleManager);
	}

	private static void ParticleLoadCallback(string assetName, UnityEngine.Object asset, object[] parameters)
	{
		if (asset == null)
		{
			return;
		}
		GameObject value = GameObject.Instantiate<GameObject>(asset as GameObject);
		// The id is read from the boxed arguments instead of parsing assetName.
		ushort key = (ushort)parameters[0];
		CGParticleManager.particleCache[key] = value;
		CGParticleManager.Play((ushort)parameters[0], (bool)parameters[1], (Transform)parameters[2], (Vector3)parameters[3], (Quaternion)parameters[4], (int)parameters[5], (Vector3[])parameters[6]);
	}

	[NonSerialized]
	public ushort particleId;

	private static Dictionary<ushort, GameObject> particleCache = new Dictionary<ushort, GameObject>();

	private static Dictionary<ushort, List<CGParticleManager>> particleTable = new Dictionary<ushort, List<CGParticleManager>>();

	private static GameObject m_ParticleRoot;

	/// <summary>
	/// Starts false, so every Play returns early until SwitchParticle(true).
	/// </summary>
	private static bool enableParticle = false;
}
