/*
 * Reads gameData.dat from the persistent data path, the file SaveSystem writes, and parses its
 * JSON into PlayerData. When the file is absent it logs an error and returns null.
 */
using UnityEngine;
using System.IO;

public class Loadfile
{
    public static PlayerData LoadGameData(){
        string filePath = Application.persistentDataPath + "/gameData.dat";
        if (File.Exists(filePath)){
            string json = File.ReadAllText(filePath);
            PlayerData player_data = JsonUtility.FromJson<PlayerData>(json);
            return player_data;
        }
        else {
            Debug.LogError("Save File not found in" + filePath);
            return null;
        }
        
    }


}
