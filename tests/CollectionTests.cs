/*
 * Drives the collection types through their public calls and checks the results. The cases cover
 * how each list numbers and names new items, refuses them past capacity or policy, repairs
 * clashing ids and names, unlinks removed items, sorts, and builds choice lists led by special
 * entries. The New* helpers set only the fields a case needs and leave the rest at their defaults.
 * ItemCollections are built through ItemOwner, which registers each collection with its
 * NamingPolicy, so two owners given one policy check names and numbers against each other.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class CollectionTests
{
    private static Folder NewFolder(int id, string name)
    {
        Folder folder = new Folder();
        folder.ID = id;
        folder.Name = name;
        return folder;
    }

    private static NamedEntry NewNamedEntry(int id, string name)
    {
        NamedEntry entry = new NamedEntry();
        entry.ID = id;
        entry.Name = name;
        return entry;
    }

    private static NamedEntry2 NewEntry2(int id, string name, string key)
    {
        // NamedEntry2 takes its key only at construction; the id and name go through the
        // one-argument overloads.
        NamedEntry2 entry = new NamedEntry2(key);
        entry.Id(id);
        entry.Name(name);
        return entry;
    }

    private static NumberedItem NewNumbered(int number)
    {
        NumberedItem item = new NumberedItem();
        item.SetNumber(number);
        return item;
    }

    private static KeyedItem NewKeyed(int index)
    {
        KeyedItem item = new KeyedItem();
        item.SetIndex(index);
        return item;
    }

    private static CodeItem NewCode(int slot, string name, string code)
    {
        CodeItem item = new CodeItem();
        item.SetSlot(slot);
        item.SetName(name);
        item.SetCode(code);
        return item;
    }

    [Fact]
    public void ItemCollectionCreatesAndAddsNumberedItems()
    {
        // Format "00", ten numbers, highest id 10 and foreign items accepted; the owner's capacity
        // of 5 is the tighter limit here.
        NamingPolicy policy = new NamingPolicy("00", 10, 10, true);
        ItemCollection items = new ItemOwner(policy, 5).Items();
        for (int i = 0; i < 3; i++)
        {
            // CreateItem hands out the lowest free number starting from 0, an id one higher, and a
            // name that is the number plus one in "00". Number 2 therefore gets id 3 and name
            // "03".
            Assert.True(items.Add(items.CreateItem()));
        }
        Assert.Equal(new[] { 0, 1, 2 }, items.Cast<Context>().Select(c => c.Number()));
        Assert.Equal(new[] { 1, 2, 3 }, items.Cast<Context>().Select(c => c.Id()));
        Assert.Equal(new[] { "01", "02", "03" }, items.Cast<Context>().Select(c => c.Name()));
        Assert.Equal(2, items.GetByName("02").Id());
        // The indexer looks items up by number; here number 2 also sits at position 2.
        Assert.Equal("03", items[2].Name());
        Assert.Same(items, items.GetById(1).Collection());
    }

    [Fact]
    public void ItemCollectionAddFollowsPolicyAndOwner()
    {
        // With a null policy the owner registers nothing, so names and numbers are not checked
        // against other lists.
        ItemCollection loose = new ItemOwner(null, 5).Items();
        Context first = loose.CreateItem();
        first.SetNumber(4);
        Assert.True(loose.Add(first));
        Assert.True(loose.Add(new Context()));
        // Adding an item that is already in the list returns true but does not add a second copy,
        // so the list holds two items. Both have number 0, so the 4 set on first is not kept, and
        // the ids are 1 and 2.
        Assert.True(loose.Add(first));
        Assert.Equal(new[] { 0, 0 }, loose.Cast<Context>().Select(c => c.Number()));
        Assert.Equal(new[] { 1, 2 }, loose.Cast<Context>().Select(c => c.Id()));

        NamingPolicy policy = new NamingPolicy("00", 10, 10, true);
        ItemCollection a = new ItemOwner(policy, 5).Items();
        ItemCollection b = new ItemOwner(policy, 5).Items();
        Context moved = a.CreateItem();
        a.Add(moved);
        // a already uses number 0, and the shared policy sees it, so b's new item gets number 1.
        b.Add(b.CreateItem());
        // Adding moved to b takes it out of a. It keeps number 0 and name "01", which are free
        // again, and its id becomes 2.
        Assert.True(b.Add(moved));
        Assert.Equal(0, a.Count);
        Assert.Same(b, moved.Collection());
        Assert.Equal(0, moved.Number());
        Assert.Equal("01", moved.Name());
        Assert.Equal(2, moved.Id());

        Context foreign = new Context();
        foreign.SetNumber(1);
        // A Context made outside any list is taken in because the policy accepts foreign items.
        // Its number 1 is held by b's first item and 0 by moved, so it gets number 2, id 3 and
        // name "03".
        Assert.True(b.Add(foreign));
        Assert.Equal(2, foreign.Number());
        Assert.Equal(3, foreign.Id());
        Assert.Equal("03", foreign.Name());

        ItemCollection full = new ItemOwner(policy, 0).Items();
        // At capacity 0, CreateItem gives null and Add fails, even under a policy that accepts
        // foreign items.
        Assert.Null(full.CreateItem());
        Assert.False(full.Add(new Context()));

        ItemCollection closed = new ItemOwner(new NamingPolicy("00", 10, 10, false), 5).Items();
        // With acceptsForeign false, a Context from outside is refused and the list stays empty.
        Assert.False(closed.Add(new Context()));
        Assert.Equal(0, closed.Count);
    }

    [Fact]
    public void RemovedAndReplacedItemsLoseTheirLinkToTheList()
    {
        NamingPolicy policy = new NamingPolicy("00", 10, 10, true);
        ItemCollection a = new ItemOwner(policy, 5).Items();
        for (int i = 0; i < 3; i++)
        {
            a.Add(a.CreateItem());
        }
        Context removed = a[1];
        a.RemoveItemAt(1);
        Assert.Null(removed.Collection());
        // Removing an item clears its link to the list. Adding it back appends it at the end and
        // keeps its name "02", which is free again.
        Assert.True(a.Add(removed));
        Assert.Equal(new[] { "01", "03", "02" }, a.Cast<Context>().Select(c => c.Name()));

        policy = new NamingPolicy("00", 10, 10, true);
        a = new ItemOwner(policy, 5).Items();
        ItemCollection b = new ItemOwner(policy, 5).Items();
        a.Add(a.CreateItem());
        a.Add(a.CreateItem());
        b.Add(b.CreateItem());
        Context first = a[0];
        // b holds only one item, yet b[2] finds it, so the indexer takes a number, not a position.
        // a used 0 and 1, so b's item got number 2.
        Context other = b[2];
        // Replace pulls other out of b and first out of a, and other ends up behind the items that
        // stay. The result is "02","03", not other in first's place, and first is left with no
        // collection.
        a.Replace(first, other);
        Assert.Equal(new[] { "02", "03" }, a.Cast<Context>().Select(c => c.Name()));
        Assert.Equal(0, b.Count);
        Assert.Null(first.Collection());
        Assert.True(a.Add(first));
        Assert.Equal(new[] { "02", "03", "01" }, a.Cast<Context>().Select(c => c.Name()));
    }

    [Fact]
    public void NamesInUseGetAUniqueNameWithinTheLengthLimit()
    {
        NamingPolicy policy = new NamingPolicy("00", 10, 10, true);
        ItemCollection a = new ItemOwner(policy, 5).Items();
        ItemCollection b = new ItemOwner(policy, 5).Items();
        a.Add(a.CreateItem());
        Context clash = new Context();
        clash.SetNumber(5);
        clash.SetName("01");
        Assert.True(b.Add(clash));
        // "01" is held by a's item and the policy checks names across both lists, so a digit is
        // appended and the name becomes "011".
        Assert.Equal("011", clash.Name());
        // "011" is now taken, so MakeUniqueName moves on to the next digit.
        Assert.Equal("012", b.MakeUniqueName("01"));
        // The 20-character name is cut to 15 characters before the digit goes on, giving a result
        // 16 long, the same as Limits.MaxNameLength.
        Assert.Equal("ABCDEFGHIJKLMNO1", b.MakeUniqueName("ABCDEFGHIJKLMNOPQRST"));
    }

    [Fact]
    public void CappedCollectionAddsAndFindsFolders()
    {
        CappedCollection folders = new CappedCollection("00", 3, 5);
        Assert.True(folders.TryAdd(NewFolder(4, null)));
        Assert.True(folders.TryAdd(NewFolder(1, "Home")));
        // A folder added with no name is named from its id plus one in "00", so id 4 gives "05"; a
        // given name such as "Home" is kept.
        Assert.Equal("05", folders.FindById(4).Name);
        Assert.Equal(1, folders.FindByName("Home").ID);
        // A folder's GetPolicy returns the collection it was added to.
        Assert.Same(folders, folders.FindById(1).GetPolicy());
        Assert.Equal(2, folders.ToList().Count);
    }

    [Fact]
    public void NumberedCollectionAddsAndFindsEntries()
    {
        NumberedCollection entries = new NumberedCollection("00", 3, 5);
        Assert.True(entries.TryAdd(NewNamedEntry(2, null)));
        Assert.True(entries.TryAdd(NewNamedEntry(0, "Zone")));
        // Unnamed entries are named the same way as folders: id 2 gives "03".
        Assert.Equal("03", entries.FindById(2).Name);
        Assert.Equal(0, entries.FindByName("Zone").ID);
        Assert.Same(entries, entries.FindByName("Zone").Owner());
        Assert.Equal(2, entries.ToList().Count);
    }

    [Fact]
    public void IdentifiedItemListAddsFindsAndListsKeys()
    {
        IdentifiedItemList list = new IdentifiedItemList("00", 3);
        Assert.True(list.TryAdd(NewKeyed(1)));
        // The new index 1 gets the index string "02", which FindByName also matches.
        Assert.Same(list.FindById(1), list.FindByName("02"));
        Assert.Equal(new KeyValuePair<int, string>(1, "02"), list.GetKeyValues(false).Single());
        // Passing true puts an entry keyed 255, with its text from Strings, before the items;
        // passing false lists the items alone.
        Assert.Equal(new KeyValuePair<int, string>(255, Strings.GetText(1824)), list.GetKeyValues(true)[0]);
        Assert.True(list.HasId(1));
    }

    [Fact]
    public void CodedItemListAddsFindsAndListsKeys()
    {
        CodedItemList list = new CodedItemList("00", 3);
        Assert.True(list.TryAdd(NewKeyed(2)));
        Assert.Same(list.FindById(2), list.FindByName("03"));
        // Position 0 holds the 255 entry, so the only item sits at position 1.
        Assert.Equal(new KeyValuePair<int, string>(2, "03"), list.GetKeyValues()[1]);
        Assert.Single(list.GetItems());
    }

    [Fact]
    public void ItemListAddsAndFindsCodes()
    {
        ItemList list = new ItemList("ALL", 3);
        CodeItem item = NewCode(4, "First", null);
        // An item added without a code takes the list's default code "ALL". After that it can be
        // found by code, by name or by slot.
        Assert.True(list.Add(item));
        Assert.Equal("ALL", item.GetCode());
        Assert.Same(item, list.GetByCode("ALL"));
        Assert.Same(item, list.GetByName("First"));
        Assert.Same(item, list.GetBySlot(4));
        Assert.False(list.Add(null));
    }

    [Fact]
    public void NumberedCollection2AddsFindsAndRefusesPastCapacity()
    {
        NumberedCollection2 list = new NumberedCollection2("00", 2);
        Assert.True(list.TryAdd(NewNumbered(1)));
        Assert.True(list.TryAdd(NewNumbered(0)));
        // The capacity is 2, so a third item is refused.
        Assert.False(list.TryAdd(NewNumbered(5)));
        Assert.Equal(1, list.FindByName("02").GetNumber());
        Assert.Equal("01", list.FindByNumber(0).GetName());
        // BuildOptions keeps the adding order, so its first entry is number 1, not 0.
        Assert.Equal(new KeyValuePair<int, string>(1, "02"), list.BuildOptions(false, false)[0]);
    }

    [Fact]
    public void NumberedEntryList2AddsFindsAndListsChoices()
    {
        NumberedEntryList2 list = new NumberedEntryList2("00", 3);
        Assert.True(list.TryAdd(NewEntry2(1, null, "K1")));
        Assert.Equal("02", list.FindById(1).Name());
        Assert.True(list.ContainsKey("K1"));
        // GetChoices also leads with the 255 entry, which moves id 1 to position 1.
        Assert.Equal(new KeyValuePair<int, string>(1, "02"), list.GetChoices()[1]);
    }

    [Fact]
    public void BoundedEntryListAddsFindsAndListsChoices()
    {
        BoundedEntryList list = new BoundedEntryList("00", 3);
        Assert.True(list.TryAdd(NewNumbered(2)));
        Assert.Equal("03", list.FindByNumber(2).GetName());
        Assert.Equal(2, list.FindByName("03").GetNumber());
        Assert.Equal(new KeyValuePair<int, string>(2, "03"), list.BuildChoices(false, false).Single());
    }

    [Fact]
    public void CappedListsRepairClashingIdsAndNames()
    {
        CappedCollection folders = new CappedCollection("00", 3, 5);
        folders.TryAdd(NewFolder(0, "01"));
        Folder folder = NewFolder(0, "01");
        // A clashing id moves to the next free one, 1. The taken name is then replaced by the one
        // the new id gives, "02", not by a suffixed "011" as in ItemCollection.
        Assert.True(folders.TryAdd(folder));
        Assert.Equal(1, folder.ID);
        Assert.Equal("02", folder.Name);

        NumberedCollection entries = new NumberedCollection("00", 3, 5);
        entries.TryAdd(NewNamedEntry(0, "01"));
        NamedEntry entry = NewNamedEntry(0, "01");
        Assert.True(entries.TryAdd(entry));
        Assert.Equal(1, entry.ID);
        Assert.Equal("02", entry.Name);

        NumberedEntryList2 list2 = new NumberedEntryList2("00", 3);
        list2.TryAdd(NewEntry2(0, "01", "A"));
        NamedEntry2 entry2 = NewEntry2(0, "01", "B");
        Assert.True(list2.TryAdd(entry2));
        Assert.Equal(1, entry2.Id());
        Assert.Equal("02", entry2.Name());

        BoundedEntryList bounded = new BoundedEntryList("00", 3);
        bounded.TryAdd(NewNumbered(0));
        NumberedItem numbered = NewNumbered(0);
        Assert.True(bounded.TryAdd(numbered));
        Assert.Equal("02", numbered.GetName());

        IdentifiedItemList keyed = new IdentifiedItemList("00", 3);
        keyed.TryAdd(NewKeyed(0));
        KeyedItem item = NewKeyed(0);
        item.SetIndexString("09");
        // The index string "09" is not in use, but it is still replaced by "02", the string for
        // the new index 1.
        Assert.True(keyed.TryAdd(item));
        Assert.Equal(1, item.GetIndex());
        Assert.Equal("02", item.GetIndexString());
    }

    [Fact]
    public void NamedEntryAndFolderCapTheirIdsByTheirOwner()
    {
        NamedEntry loose = new NamedEntry();
        // A new NamedEntry already holds the default id, -2, so adding two more ids makes three.
        Assert.True(loose.ContainsId(Context.GetDefaultId()));
        loose.AddId(1);
        loose.AddId(2);
        Assert.Equal(3, loose.IdCount());

        NumberedCollection entries = new NumberedCollection("00", 3, 2);
        NamedEntry entry = new NamedEntry();
        entries.TryAdd(entry);
        entry.AddId(1);
        entry.AddId(2);
        // In a NumberedCollection whose last argument is 2, the entry's id count stops at 2.
        Assert.Equal(2, entry.IdCount());

        CappedCollection folders = new CappedCollection("00", 3, 2);
        Folder folder = new Folder();
        folders.TryAdd(folder);
        folder.AddItem(5);
        folder.AddItem(5);
        folder.AddItem(3);
        folder.AddItem(1);
        // The second 5 is not counted again and 1 comes after the cap of 2 is reached. The kept
        // ids are 3 and 5, with 3 at position 0.
        Assert.Equal(2, folder.ItemCount());
        Assert.Equal(3, folder[0]);
    }

    [Fact]
    public void ChoiceListsLeadWithTheSpecialEntries()
    {
        KeyValuePair<int, string> all = new KeyValuePair<int, string>(255, Strings.GetText(1824));
        KeyValuePair<int, string> second = new KeyValuePair<int, string>(254, Strings.GetText(6502));
        NumberedCollection2 numbered = new NumberedCollection2("00", 3);
        numbered.TryAdd(NewNumbered(0));
        // The first flag adds the 255 entry and the second adds the 254 entry, in that order,
        // ahead of the items.
        Assert.Equal(new[] { all, second }, numbered.BuildOptions(true, true).Take(2));
        Assert.Equal(second, numbered.BuildOptions(false, true)[0]);
        BoundedEntryList bounded = new BoundedEntryList("00", 3);
        // With no items and both flags set, the list is just the two special entries.
        Assert.Equal(new[] { all, second }, bounded.BuildChoices(true, true));
        // CodedItemList and NumberedEntryList2 add the 255 entry without being asked, even when
        // empty.
        Assert.Equal(all, new CodedItemList("00", 3).GetKeyValues().Single());
        Assert.Equal(all, new NumberedEntryList2("00", 3).GetChoices().Single());
    }

    [Fact]
    public void ListsSortByTheirItemsOwnOrder()
    {
        IdentifiedItemList keyed = new IdentifiedItemList("00", 5);
        CodedItemList coded = new CodedItemList("00", 5);
        NumberedCollection2 numbered = new NumberedCollection2("00", 5);
        BoundedEntryList bounded = new BoundedEntryList("00", 5);
        NumberedEntryList2 entries = new NumberedEntryList2("00", 5);
        ItemList codes = new ItemList("X", 5);
        CappedCollection folders = new CappedCollection("00", 5, 5);
        NumberedCollection named = new NumberedCollection("00", 5, 5);
        foreach (int n in new[] { 2, 0, 1 })
        {
            keyed.TryAdd(NewKeyed(n));
            coded.TryAdd(NewKeyed(n));
            numbered.TryAdd(NewNumbered(n));
            bounded.TryAdd(NewNumbered(n));
            entries.TryAdd(NewEntry2(n, null, null));
            // Codes run opposite to slots, so the ascending result shows that ItemList sorts by
            // slot and not by code.
            codes.Add(NewCode(n, null, "Z" + (9 - n)));
            // Names run opposite to ids (n = 2 gets "F7"), so a sort by name shows up as ids 2, 1,
            // 0.
            folders.TryAdd(NewFolder(n, "F" + (9 - n)));
            named.TryAdd(NewNamedEntry(n, "N" + (9 - n)));
        }
        keyed.SortItems();
        coded.SortItems();
        numbered.SortItems();
        bounded.SortItems();
        entries.SortEntries();
        codes.SortItems();
        folders.Sort();
        named.SortItems();
        int[] ascending = { 0, 1, 2 };
        Assert.Equal(ascending, keyed.GetItems().Select(i => i.GetIndex()));
        Assert.Equal(ascending, coded.GetItems().Select(i => i.GetIndex()));
        Assert.Equal(ascending, numbered.ToList().Select(i => i.GetNumber()));
        Assert.Equal(ascending, bounded.ToList().Select(i => i.GetNumber()));
        Assert.Equal(ascending, entries.ToList().Select(i => i.Id()));
        Assert.Equal(ascending, codes.ToList().Select(i => i.GetSlot()));
        Assert.Equal(new[] { 2, 1, 0 }, folders.ToList().Select(i => i.ID));
        Assert.Equal(new[] { 2, 1, 0 }, named.ToList().Select(i => i.ID));
        // A null name sorts before every other name, which moves id 1 to the front.
        folders.FindById(1).Name = null;
        named.FindById(1).Name = null;
        folders.Sort();
        named.SortItems();
        Assert.Equal(new[] { 1, 2, 0 }, folders.ToList().Select(i => i.ID));
        Assert.Equal(new[] { 1, 2, 0 }, named.ToList().Select(i => i.ID));

        NamingPolicy policy = new NamingPolicy("00", 10, 10, true);
        ItemCollection items = new ItemOwner(policy, 5).Items();
        foreach (string name in new[] { "B", "C", "A" })
        {
            Context context = new Context();
            context.SetName(name);
            items.Add(context);
        }
        items.SortByName();
        Assert.Equal(new[] { "A", "B", "C" }, items.Cast<Context>().Select(c => c.Name()));
        // The ids follow the adding order, B, C, then A, so sorting by id brings that order back.
        items.SortById();
        Assert.Equal(new[] { "B", "C", "A" }, items.Cast<Context>().Select(c => c.Name()));
    }

    [Fact]
    public void ItemListFindsFreeSlotsAndCountsEnabledItems()
    {
        ItemList list = new ItemList("X", 5);
        list.Add(NewCode(0, "A", "A"));
        list.Add(NewCode(1, "B", "B"));
        CodeItem clash = NewCode(0, "C", "C");
        list.Add(clash);
        // Slot 0 is taken, so the item moves to the first free slot, 2.
        Assert.Equal(2, clash.GetSlot());
        // FindFreeSlot gives the lowest slot not in use; with 0 to 2 taken that is 3.
        Assert.Equal(3, list.FindFreeSlot());
        clash.SetEnabled(false);
        // Only items whose flag is true are counted; new items start enabled.
        Assert.Equal(2, list.CountEnabled());
    }
}
