/*
 * Holds NamedEntry items up to a fixed capacity and gives each one a unique id and name when it is
 * added. TryAdd checks for room, replaces a taken id with the lowest free one, and fills an empty
 * or taken name by formatting a number with nameFormat. It then calls SetOwner on the entry and
 * stores it. Lookups scan the list in order.
 */
using System.Collections;
using System.Collections.Generic;

public sealed class NumberedCollection : CollectionBase
{
	private string nameFormat;

	private int capacity;

	private int startingNumber;

	public NumberedCollection(string nameFormat, int capacity, int startingNumber)
	{
		this.nameFormat = nameFormat;
		this.capacity = capacity;
		this.startingNumber = startingNumber;
		base.InnerList.Clear();
	}

	public bool HasRoom()
	{
		if (base.InnerList == null || base.InnerList.Count >= capacity)
		{
			return false;
		}
		return true;
	}

	internal int GetStartingNumber()
	{
		return startingNumber;
	}

	public bool TryAdd(NamedEntry entry)
	{
		try
		{
			if (HasRoom())
			{
				int id = entry.ID;
				string name = entry.Name;
				// A taken id is replaced by the lowest free id from 0; if all below capacity are
				// taken, id ends equal to capacity.
				if (ContainsId(id))
				{
					for (id = 0; id < capacity; id++)
					{
						if (!ContainsId(id))
						{
							break;
						}
					}
				}
				if (string.IsNullOrEmpty(name))
				{
					// An empty name comes from the id counted from one; for example, id 4 with
					// format "D2" gives "05".
					name = (id + 1).ToString(nameFormat);
				}
				if (ContainsName(name))
				{
					// HasRoom keeps Count below capacity, so at least one of the capacity
					// candidate names is free, provided the format yields distinct strings.
					for (int i = 1; i <= capacity; i++)
					{
						name = i.ToString(nameFormat);
						if (!ContainsName(name))
						{
							break;
						}
					}
				}
				entry.ID = id;
				entry.Name = name;
				entry.SetOwner(this);
				base.InnerList.Add(entry);
				return true;
			}
		}
		catch
		{
		}
		// Any exception during the attempt, such as from a null entry, is swallowed and reported
		// as false.
		return false;
	}

	public bool ContainsName(string name)
	{
		foreach (NamedEntry entry in base.InnerList)
		{
			if (entry.Name.Equals(name))
			{
				return true;
			}
		}
		return false;
	}

	public bool ContainsId(int id)
	{
		foreach (NamedEntry entry in base.InnerList)
		{
			if (entry.ID.Equals(id))
			{
				return true;
			}
		}
		return false;
	}

	public NamedEntry FindByName(string name)
	{
		foreach (NamedEntry entry in base.InnerList)
		{
			if (entry.Name.Equals(name))
			{
				return entry;
			}
		}
		return null;
	}

	public NamedEntry FindById(int id)
	{
		foreach (NamedEntry entry in base.InnerList)
		{
			if (entry.ID.Equals(id))
			{
				return entry;
			}
		}
		return null;
	}

	public List<NamedEntry> ToList()
	{
		List<NamedEntry> list = new List<NamedEntry>();
		foreach (NamedEntry entry in base.InnerList)
		{
			list.Add(entry);
		}
		return list;
	}

	public void SortItems()
	{
		if (Count > 1)
		{
			// ArrayList.Sort orders entries through their own IComparable implementation.
			base.InnerList.Sort();
		}
	}

	public void RemoveItem(NamedEntry entry)
	{
		base.InnerList.Remove(entry);
	}
}
