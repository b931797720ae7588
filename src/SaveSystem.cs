/*
 * Serialises a PlayerData snapshot of the given player to JSON and overwrites gameData.dat in the
 * persistent data path, the file Loadfile reads.
 */
using UnityEngine;
using System.IO;


public static class SaveSystem
{
    public static int[] itemids;
    public static void SaveGameData(Player player)
    {   
        string filePath = Application.persistentDataPath + "/gameData.dat";

        Debug.Log(Inventory.itemids);

        PlayerData playerData = new PlayerData(player);
        File.WriteAllText(filePath, JsonUtility.ToJson(playerData));
    }


}
