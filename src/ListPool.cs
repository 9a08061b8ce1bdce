using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Internal utility.
/// </summary>
internal static class ListPool<T>
{

	// Object pool to avoid allocations.
	private static readonly ObjectPool<List<T>> s_ListPool = new ObjectPool<List<T>>(null, l => l.Clear());

	/// <summary>
	/// Gets the object pool.
	/// </summary>
	/// <returns>The object pool.</returns>
	public static List<T> Get()
	{
		// The list may be fresh or reused, but it is always empty, because the pool clears lists
		// on release.
		return s_ListPool.Get();
	}

	/// <summary>
	/// Release the specified list.
	/// </summary>
	/// <param name="toRelease">To release.</param>
	public static void Release(List<T> toRelease)
	{
		// The list must not be used after it is released.
		s_ListPool.Release(toRelease);
	}
}
