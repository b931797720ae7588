using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only instance fields (day, position, itemids, map, AIdata) reach the JSON. The static fields
/// are never written.
/// </summary>
[System.Serializable]
public class PlayerData
{
    public int day;
    public float[] position;
    public int[] itemids;
    public string map;
    public static int panic;
    public static int buttons;
    public static int posdec;
    public static int negdec;
    public static int decspeed;
    public List<int> AIdata;

    public PlayerData (Player player){
        // includes day, position, items, maps
        day = DayManager.dayx;
        map = Player.map;
        itemids = Inventory.itemids;
        

        // Stores only x and y, so z is not restored.
        position = new float[2];
        position[0] = player.transform.position.x;
        position[1] = player.transform.position.y;
    }
}
