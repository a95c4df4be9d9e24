// Stand-in for the NGUI user-interface library: the event listener, label, slider and helper that the
// game's screens call, and the inventory example (items, database, equipment) that EquipItems and
// EquipRandomItem use. Written from those callers.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>Turns the OnClick and OnPress(bool) messages that a tap sends to its object into delegate calls.</summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);

    public VoidDelegate onClick;
    public BoolDelegate onPress;

    void OnClick() { if (onClick != null) onClick(gameObject); }
    void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }

    public static UIEventListener Get(GameObject go)
    {
        return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
    }
}

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISlider : MonoBehaviour
{
    /// <summary>From 0 to 1.</summary>
    public float value;
}

public static class NGUITools
{
    /// <summary>A whole number from min to max, both included.</summary>
    public static int RandomRange(int min, int max) { return Random.Range(min, max + 1); }
}

public class InvBaseItem
{
    public int minItemLevel;
    public int maxItemLevel;
}

public class InvGameItem
{
    public enum Quality { Ruined, Poor, Cracked, Used, Plain, Fine, Good, Great, Rare, Magic, Heroic, Mythic }

    public Quality quality;
    public int itemLevel;
    public readonly int id;
    public readonly InvBaseItem item;

    public InvGameItem(int id, InvBaseItem baseItem)
    {
        this.id = id;
        item = baseItem;
    }
}

/// <summary>A component holding a list of items; every database in the scene is in the static list.</summary>
public class InvDatabase : MonoBehaviour
{
    public List<InvBaseItem> items = new List<InvBaseItem>();

    public static InvDatabase[] list { get { return Engine.Objects.Select(o => o.GetComponent<InvDatabase>()).Where(d => d != null).ToArray(); } }

    /// <summary>The item at that position in the first database's list, null when there is none.</summary>
    public static InvBaseItem FindByID(int id)
    {
        InvDatabase[] all = list;
        return all.Length > 0 && id >= 0 && id < all[0].items.Count ? all[0].items[id] : null;
    }
}

public class InvEquipment : MonoBehaviour
{
    public readonly List<InvGameItem> Equipped = new List<InvGameItem>();
    public void Equip(InvGameItem item) { Equipped.Add(item); }
}
