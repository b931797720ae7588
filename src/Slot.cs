/*
 * Handles an inventory item dropped onto this slot, keeping Inventory.items and each item's slotId
 * in step. The Inventory is found by object name in Start, so OnDrop needs Start to have run. An
 * empty slot, marked by an item Id of -1, takes the item, and its old index gets a new empty Item.
 * An occupied different slot swaps the two items in the list and in the transform hierarchy.
 * Dropping an item on its own slot changes nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Slot : MonoBehaviour, IDropHandler
{   
    public int id;
    private Inventory inv;
    // Start is called before the first frame update
    void Start()
    {
        inv = GameObject.Find("Inventory").GetComponent<Inventory>();
    }

    public void OnDrop(PointerEventData eventData){
        ItemData droppedItem = eventData.pointerDrag.GetComponent<ItemData>();
        if (inv.items[id].Id == -1) {
            inv.items[droppedItem.slotId] = new Item();
            inv.items[id] = droppedItem.item;
            droppedItem.slotId = id;
        }
        else if (droppedItem.slotId != id) {
            Transform item = this.transform.GetChild(0);
            // droppedItem.slotId is still the old index here and must be used before it is
            // overwritten with id. For example, dragging from slot 2 onto occupied slot 5 moves
            // this slot's child under slots[2], and then sets items[2] to that item and items[5]
            // to the dropped one.
            item.GetComponent<ItemData>().slotId = droppedItem.slotId;
            item.transform.SetParent(inv.slots[droppedItem.slotId].transform);
            item.transform.position = inv.slots[droppedItem.slotId].transform.position;
            
            droppedItem.slotId = id;
            droppedItem.transform.SetParent(this.transform);
            droppedItem.transform.position = this.transform.position;

            inv.items[item.GetComponent<ItemData>().slotId] = item.GetComponent<ItemData>().item;
            inv.items[id] = droppedItem.item;
            
            
        }
    }
}
