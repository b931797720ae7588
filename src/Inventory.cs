using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The player's item slots. Slot and ItemData find it by the object name "Inventory".
/// </summary>
public class Inventory : MonoBehaviour
{
    public List<GameObject> slots = new List<GameObject>();
    public List<Item> items = new List<Item>();
    /// <summary>
    /// Ids of the items held, in the order they were picked up. PlayerData saves them.
    /// </summary>
    public static int[] itemids = new int[0];

    void Start()
    {
        // Every slot starts with an empty Item, and each Slot's id is its index.
        for (int i = 0; i < slots.Count; i++)
        {
            items.Add(new Item());
            slots[i].GetComponent<Slot>().id = i;
        }
    }

    /// <summary>
    /// Puts an item with this id into the first empty slot. A full inventory takes nothing.
    /// </summary>
    public void AddItem(int id)
    {
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].Id == -1)
            {
                items[i] = new Item { Id = id };
                GameObject itemObj = new GameObject("Item_" + id);
                itemObj.transform.SetParent(slots[i].transform);
                itemObj.transform.position = slots[i].transform.position;
                ItemData data = itemObj.AddComponent<ItemData>();
                data.item = items[i];
                data.slotId = i;
                itemids = itemids.Append(id).ToArray();
                return;
            }
        }
    }
}
