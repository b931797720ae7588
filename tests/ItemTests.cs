/*
 * Checks pickups: q at an item shows its message without portrait, choices or arrows, and puts its
 * id in the first empty of three slots and in Inventory.itemids. A full inventory takes nothing
 * more, and dragging moves an item to an empty slot or swaps two.
 */
using Xunit;

public class ItemTests : Play
{
    /// <summary>
    /// Name of the slot object that parents the item, so a move is checked in the hierarchy as well
    /// as in the ids.
    /// </summary>
    static string SlotOf(string item) => Scene.Get(item).transform.parent.gameObject.name;

    [Fact]
    public void PickUp_ShowsTheMessage_PutsTheItemInTheFirstEmptySlot()
    {
        Begin();
        Do("d 0.4", "q");
        Assert.True(Shown("DialoguePanel"));
        Assert.Equal("You found a coin.", Text("dialogueText"));
        Assert.Equal(new[] { 1, -1, -1 }, Items);
        Assert.Equal(new[] { 1 }, Inventory.itemids);
        Assert.Equal("Slot_0", SlotOf("Item_1"));
        Assert.False(Shown("Dialogueimg") || Shown("choice1") || Shown("choice2") || Shown("arrow_choice1") || Shown("arrow_choice2"));
        Do("a 0.4", "d 0.4", "q");
        Assert.Equal(new[] { 1, -1, -1 }, Items);
    }

    [Fact]
    public void PickUp_WhenTheInventoryIsFull_TakesNothing()
    {
        Begin();
        Do("d 0.4", "q", "d 0.3", "q", "d 0.3", "q", "d 0.3", "q");
        Assert.Equal("You found a key.", Text("dialogueText"));
        Assert.Equal(new[] { 1, 2, 3 }, Items);
        Assert.Equal(new[] { 1, 2, 3 }, Inventory.itemids);
    }

    [Fact]
    public void Drag_MovesOntoAnEmptySlot_SwapsWithAFullOne()
    {
        Begin();
        Do("d 0.4", "q", "d 0.3", "q", "drag 1 2");
        Assert.Equal(new[] { 1, -1, 2 }, Items);
        Assert.Equal("Slot_2", SlotOf("Item_2"));
        // Slot 0 holds 1 and slot 2 holds 2, so they swap: {1, -1, 2} becomes {2, -1, 1}, and
        // empty slot 1 stays -1.
        Do("drag 0 2");
        Assert.Equal(new[] { 2, -1, 1 }, Items);
        Assert.Equal("Slot_0", SlotOf("Item_2"));
        Assert.Equal("Slot_2", SlotOf("Item_1"));
    }
}
