/*
 * Exercises inventory components and the native ad request builder on bare GameObjects, with no
 * Host and no scene. The constructor resets the Engine and captures console errors in log so
 * warnings can be checked. The assembly attribute turns off parallel tests, because the Engine,
 * console and PlayerPrefs are shared static state.
 */
using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using GoogleMobileAds.iOS;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>J31 to J33: the components and calls that need no scene.</summary>
public class WithoutSceneTests
{
    readonly StringWriter log = new StringWriter();

    public WithoutSceneTests()
    {
        Engine.Reset();
        Console.SetError(log);
    }

    /// <summary>
    /// Builds one item per level, with that level as the minimum and the level plus 2 as the
    /// maximum. For example, Database(10, 20) holds items ranging 10 to 12 and 20 to 22.
    /// </summary>
    static InvDatabase Database(params int[] levels)
    {
        InvDatabase database = new GameObject("Database").AddComponent<InvDatabase>();
        database.items.AddRange(levels.Select(l => new InvBaseItem { minItemLevel = l, maxItemLevel = l + 2 }));
        return database;
    }

    [Fact]
    public void J31_EquipItems_EquipsKnownIdsWarnsForOthersAndRemovesItself()
    {
        InvDatabase database = Database(10, 20);
        GameObject hero = new GameObject("Hero");
        hero.AddComponent<EquipItems>().itemIDs = new[] { 1, 7, 0 };
        // A single step lets EquipItems run. The known IDs 1 and 0 are equipped in the order
        // listed, 7 is beyond the two items and only draws a warning, and the component then
        // removes itself.
        Engine.Step();

        InvEquipment equipment = hero.GetComponent<InvEquipment>();
        Assert.Equal(new[] { database.items[1], database.items[0] }, equipment.Equipped.Select(i => i.item));
        Assert.Equal(new[] { 1, 0 }, equipment.Equipped.Select(i => i.id));
        Assert.All(equipment.Equipped, i => Assert.InRange(i.itemLevel, i.item.minItemLevel, i.item.maxItemLevel));
        Assert.Contains("Can't resolve the item ID of 7", log.ToString());
        Assert.Null(hero.GetComponent<EquipItems>());
    }

    [Fact]
    public void J32_EquipRandomItem_EquipsAnItemOfTheFirstDatabaseOnClick()
    {
        InvDatabase database = Database(5, 6, 7);
        InvEquipment equipment = new GameObject("Hero").AddComponent<InvEquipment>();
        GameObject button = new GameObject("Button");
        button.AddComponent<EquipRandomItem>().equipment = equipment;

        // Sends OnClick as a button press would.
        button.SendMessage("OnClick");

        InvGameItem item = Assert.Single(equipment.Equipped);
        // The equipped item's id is its index in the database's item list.
        Assert.Same(database.items[item.id], item.item);
        // The quality cast to int must lie between 0 and 11 inclusive.
        Assert.InRange((int)item.quality, 0, 11);
    }

    [Fact]
    public void J32_EquipRandomItem_DoesNothingWithoutEquipmentOrItems()
    {
        Database();
        InvEquipment equipment = new GameObject("Hero").AddComponent<InvEquipment>();
        GameObject button = new GameObject("Button");
        EquipRandomItem equip = button.AddComponent<EquipRandomItem>();

        // The first click has no equipment, and the second has equipment but an empty database.
        // Neither click equips anything.
        button.SendMessage("OnClick");
        equip.equipment = equipment;
        button.SendMessage("OnClick");

        Assert.Empty(equipment.Equipped);
    }

    [Fact]
    public void J33_BuildAdRequest_CopiesEveryFieldThatIsSet()
    {
        // Sets every optional field so that each one can be checked after the copy.
        var request = new AdRequest
        {
            Keywords = { "sniper", "city" },
            TestDevices = { "device-1" },
            Birthday = new DateTime(1990, 4, 12),
            Gender = Gender.Female,
            TagForChildDirectedTreatment = true,
            Extras = { { "color_bg", "000000" } },
        };

        // BuildAdRequest returns the key under which Externs.Requests holds the native request it
        // built.
        NativeRequest native = Externs.Requests[Utils.BuildAdRequest(request)];

        Assert.Equal(request.Keywords, native.Keywords);
        Assert.Equal(request.TestDevices, native.TestDevices);
        Assert.Equal(request.Birthday, native.Birthday);
        // The native request stores the gender as its int value.
        Assert.Equal((int)Gender.Female, native.Gender);
        Assert.True(native.ChildDirected);
        Assert.Equal(request.Extras, native.Extras);
        Assert.Equal("unity-3.0.5", native.Agent);
    }

    [Fact]
    public void J33_BuildAdRequest_LeavesUnsetOptionalFieldsOut()
    {
        // Unset optional fields stay null and the keyword list stays empty, but the agent string
        // is still set.
        NativeRequest native = Externs.Requests[Utils.BuildAdRequest(new AdRequest())];

        Assert.Null(native.Birthday);
        Assert.Null(native.Gender);
        Assert.Null(native.ChildDirected);
        Assert.Empty(native.Keywords);
        Assert.Equal("unity-3.0.5", native.Agent);
    }
}
