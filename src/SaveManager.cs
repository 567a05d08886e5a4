/*
 * Saves game state to one binary file under Application.persistentDataPath and reads it back into
 * data. Save copies maps, stats, keys, item ids and position from MapManager and PlayerControl
 * into the shared SaveData, serializes it, and then sets the Save player pref. Read only replaces
 * data and leaves applying it to callers. Reading goes through SaveDataBinder, which rejects any
 * type other than SaveData, primitives, strings, arrays of these, and System.Collections.Generic
 * types built from them.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using DataClass;
using UnityEngine;

public class SaveManager : SingleClass<SaveManager>
{
    public SaveData data;
    public void Save()
    {
        // Reuses the SaveData left by an earlier Save or Read, and creates one only when none
        // exists yet.
        if (data == null)
        {
            data = new SaveData();
        }

        try
        {
            BinaryFormatter formatter = new BinaryFormatter();

            // File.Create replaces any earlier save file at the same path.
            using (FileStream file = File.Create(Application.persistentDataPath + "/GameData.data"))
            {
                data.mapIds = MapManager.Instance().usingMaps;

                FightData fightData = PlayerControl.instance.fightData;

                data.attack = fightData.attack;
                data.defence = fightData.defence;
                data.speed = fightData.speed;
                data.hp = fightData.hp;

                PlayerData playerData = PlayerControl.instance.playerData;
                data.level = playerData.level;
                data.money1 = playerData.GetMoney1();
                data.money2 = playerData.GetMoney2();
                data.itemDic = playerData.keys;
                data.maxFloor = playerData.maxFloor;
                data.itemIdList = new List<int>();
                foreach (var item in playerData.itemList)
                {
                    data.itemIdList.Add(item.id);
                }

                data.profe = PlayerData.profe;
                data.proString = PlayerData.proString;

                data.currentFloor = PlayerControl.instance.currentFloor;
                data.currentX = PlayerControl.instance.currentX;
                data.currentY = PlayerControl.instance.currentY;

                formatter.Serialize(file, this.data);
                // The flag is set only once the save is written.
                PlayerPrefs.SetInt("Save", 1);
            }


        }
        catch (System.Exception e)
        {
            Debug.Log("失败创建" + e.Message);
        }


    }

    public void Read()
    {
        BinaryFormatter bf = new BinaryFormatter();
        bf.Binder = new SaveDataBinder();
        try
        {
            // FileMode.Open throws when no save file exists. The catch logs the error, and data
            // keeps its previous value, which may be null.
            using (FileStream file = File.Open(Application.persistentDataPath + "/GameData.data", FileMode.Open))
            {
                data = (SaveData)bf.Deserialize(file);
            }
        }
        catch (System.Exception e)
        {
            Debug.Log(e.Message);
        }




    }

    // Only lets the types that make up a save file be created while reading it.
    private sealed class SaveDataBinder : SerializationBinder
    {
        /// <summary>
        /// SaveData is matched by full name alone, so it resolves even if the recorded assembly
        /// name differs. Any other type is looked up by name plus assembly. A null or disallowed
        /// result throws SerializationException, which reaches Read's catch.
        /// </summary>
        public override System.Type BindToType(string assemblyName, string typeName)
        {
            System.Type type;
            if (typeName == typeof(SaveData).FullName)
            {
                type = typeof(SaveData);
            }
            else
            {
                type = System.Type.GetType(typeName + ", " + assemblyName);
            }

            if (type == null || !IsAllowed(type))
            {
                throw new SerializationException("Type not allowed: " + typeName);
            }
            return type;
        }

        /// <summary>
        /// Checks recursively: arrays by their element type, and generic collections by every type
        /// argument. For example, List&lt;int[,]&gt; passes because int[,] is an array of the
        /// primitive int, while List&lt;object&gt; fails on object.
        /// </summary>
        private static bool IsAllowed(System.Type type)
        {
            if (type.IsArray)
            {
                return IsAllowed(type.GetElementType());
            }
            if (type.IsPrimitive || type == typeof(string) || type == typeof(SaveData))
            {
                return true;
            }
            if (type.IsGenericType && type.Namespace == "System.Collections.Generic" && type.Assembly == typeof(int).Assembly)
            {
                foreach (var argument in type.GetGenericArguments())
                {
                    if (!IsAllowed(argument))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }
    }
}
