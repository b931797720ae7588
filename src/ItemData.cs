using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The item a player drags between inventory slots. Slot.OnDrop sets slotId on a drop.
/// </summary>
public class ItemData : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public Item item;
    public int slotId;
    private Inventory inv;

    void Start()
    {
        inv = GameObject.Find("Inventory").GetComponent<Inventory>();
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        transform.position = eventData.position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        transform.position = eventData.position;
    }

    /// <summary>
    /// Let go, the item settles into the slot that slotId names.
    /// </summary>
    public void OnEndDrag(PointerEventData eventData)
    {
        transform.SetParent(inv.slots[slotId].transform);
        transform.position = inv.slots[slotId].transform.position;
    }
}
