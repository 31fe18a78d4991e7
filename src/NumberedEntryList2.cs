/*
 * Keeps a bounded list of NamedEntry2 objects, each with a number and a name, and fixes clashes as
 * entries are added. TryAdd checks for room against the capacity given at construction. It then
 * swaps a taken number for the lowest free one, and a taken or empty name for one built from the
 * format string, before storing the entry. All lookups scan the list in order, and GetChoices
 * turns the contents into number and name pairs headed by one fixed pair.
 */
using System.Collections;
using System.Collections.Generic;

public sealed class NumberedEntryList2 : CollectionBase
{
    string format;
    int capacity;

    public NumberedEntryList2(string format, int capacity)
    {
        this.format = format;
        this.capacity = capacity;
        InnerList.Clear();
    }

    /// <summary>
    /// Room exists while the count is below capacity, so a capacity of zero or less lets nothing be
    /// added.
    /// </summary>
    public bool HasRoom()
    {
        return InnerList != null && InnerList.Count < capacity;
    }

    /// <summary>
    /// Returns false when the list is full or when any step throws; the entry is changed and stored
    /// only after both clashes are settled.
    /// </summary>
    public bool TryAdd(NamedEntry2 entry)
    {
        try {
            if (HasRoom()) {
                var id = entry.Id();
                var name = entry.Name();
                // A taken number is replaced by the lowest unused one counting up from 0; with 0
                // and 1 taken, the loop stops at 2.
                if (NumberExists(id)) {
                    id = 0;
                    while (id < capacity) {
                        if (!NumberExists(id)) break;
                        id++;
                    }
                }
                // An empty name comes from the number plus one, so number 2 with format "D3" gives
                // "003".
                if (string.IsNullOrEmpty(name)) {
                    name = (id + 1).ToString(format);
                }
                // A duplicate name, including one just derived, is replaced by the first unused
                // formatted value from 1 up to capacity.
                if (NameExists(name)) {
                    for (var i = 1; i <= capacity; i++) {
                        name = i.ToString(format);
                        if (!NameExists(name)) break;
                    }
                }
                // The settled values are written back into the caller's entry object itself.
                entry.Id(id);
                entry.Name(name);
                InnerList.Add(entry); return true;
            }
        }
        catch {
        }
        return false;
    }

    public bool NameExists(string value)
    {
        foreach (NamedEntry2 entry in InnerList) {
            // Static string.Equals lets a null name on either side compare without throwing.
            if (string.Equals(entry.Name(), value)) {
                return true;
            }
        }
        return false;
    }

    public bool NumberExists(int id)
    {
        foreach (NamedEntry2 entry in InnerList) {
            if (entry.Id().Equals(id)) {
                return true;
            }
        }
        return false;
    }

    public bool ContainsKey(string value)
    {
        foreach (NamedEntry2 entry in InnerList) {
            if (entry.Key().Equals(value)) {
                return true;
            }
        }
        return false;
    }

    public NamedEntry2 FindByName(string value)
    {
        foreach (NamedEntry2 entry in InnerList) {
            if (entry.Name().Equals(value)) {
                return entry;
            }
        }
        return null;
    }

    public NamedEntry2 FindById(int id)
    {
        foreach (NamedEntry2 entry in InnerList) {
            if (entry.Id().Equals(id)) {
                return entry;
            }
        }
        return null;
    }

    public List<NamedEntry2> ToList()
    {
        var list = new List<NamedEntry2>();
        foreach (NamedEntry2 entry in InnerList) {
            list.Add(entry);
        }
        return list;
    }

    public List<KeyValuePair<int, string>> GetChoices()
    {
        List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
        // The fixed pair keyed 255 comes first, ahead of the entries in list order.
        list.Add(new KeyValuePair<int, string>(255, Strings.GetText(1824)));
        foreach (NamedEntry2 entry in InnerList) {
            list.Add(new KeyValuePair<int, string>(entry.Id(), entry.Name()));
        }
        return list;
    }

    public void SortEntries()
    {
        // With no comparer given, the sort relies on each entry's own comparison.
        if (Count > 1) InnerList.Sort();
    }

    public void RemoveEntry(NamedEntry2 entry)
    {
        InnerList.Remove(entry);
    }
}
