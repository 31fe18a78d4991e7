/*
 * Pairs an integer id with a name and orders instances by id, then by name. Three shared instances
 * are built once, in the static constructor, from Context ids and texts fetched from Strings by
 * number.
 */
using System;

public sealed class NamedId : IComparable<NamedId>, IEquatable<NamedId>
{
	private int id;

	private string name;

	private static NamedId first;

	private static NamedId second;

	private static NamedId third;

	static NamedId()
	{
		first = new NamedId(Context.FirstSharedId(), Strings.GetText(3629));
		second = new NamedId(Context.SecondSharedId(), Strings.GetText(3630));
		third = new NamedId(Context.ThirdSharedId(), Strings.GetText(3631));
	}

	public NamedId(int id, string name)
	{
		this.id = id;
		this.name = name;
	}

	public int ID
	{
		get
		{
			return id;
		}
	}

	public string Name
	{
		get
		{
			return name;
		}
	}

	internal static NamedId GetFirst()
	{
		return first;
	}

	internal static NamedId GetSecond()
	{
		return second;
	}

	internal static NamedId GetThird()
	{
		return third;
	}

	/// <summary>
	/// Ids decide the order, and names only break ties using culture-sensitive comparison, so (2,
	/// "b") sorts before (3, "a").
	/// </summary>
	public int CompareTo(NamedId other)
	{
		if (id != other.ID)
		{
			return id.CompareTo(other.ID);
		}
		return name.CompareTo(other.Name);
	}

	public bool Equals(NamedId other)
	{
		if (id == other.id && name.Equals(other.Name))
		{
			return true;
		}
		return false;
	}
}
