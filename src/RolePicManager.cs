/*
 * Keeps static, class-wide state for role pictures: ElroriaInfo records nested by role part, then
 * picture id, plus one shared jmaStream and its jmaPackageId; lookups take a role part, picture id
 * and action numbers.
 */
using System.Collections.Generic;
using System.IO;

public class RolePicManager
{
	private class ElroriaInfo
	{
		public ushort packageId;

		public int address;

		public int size;

		public byte[] jxtData;

		public string fileName => null;
	}

	/// <summary>
	/// Outer key is the role part, inner key the picture id; being static, every caller shares this
	/// one map.
	/// </summary>
	private static Dictionary<ERolePart, Dictionary<ushort, ElroriaInfo>> elroriaInfos;

	private static Stream jmaStream;

	private static ushort jmaPackageId;
	public static void Init() { }
	public static void Clear() { }
	public static Elroria GetELRORIA(ERolePart rolePart, ushort picId, params int[] actions)
	{
		return null;
	}

	public static Elroria Get(ERolePart rolePart, ushort picId, int[] actions)
	{
		return null;
	}
}
