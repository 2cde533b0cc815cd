/*
 * Persists static progress from CameraMove, Lvl, PlanetMenu and Boss in one binary file under
 * Application.persistentDataPath, copying it through a SaveManager snapshot in both directions.
 * Awake loads the file, if present, when this component's object is created, so statics are
 * restored before Start runs on scripts in the same scene. SaveData is static and rewrites the
 * whole file from the current statics; Delete removes the file and quits. Reading goes through a
 * binder that lets the formatter create only SaveManager.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class XMLManager : MonoBehaviour
{
    void Awake()
    {
        Load();
    }

    /// <summary>
    /// Resolves each object type named in the stream; only SaveManager maps to a type, so the
    /// formatter builds nothing else from the file.
    /// </summary>
    private sealed class SaveBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Only the full type name is compared and the assembly name is ignored, so a file
            // written by a differently named assembly still binds.
            if (typeName == typeof(SaveManager).FullName)
            {
                return typeof(SaveManager);
            }
            // Throws out of Deserialize, so Load closes the file and stops before touching any
            // static state.
            throw new SerializationException("Unexpected type in save file: " + typeName);
        }
    }

    public static void SaveData()
    {
        BinaryFormatter binaryFormatter = new BinaryFormatter();
        // File.Create truncates any existing save, so each call replaces the whole previous state.
        FileStream fileStream = File.Create(Application.persistentDataPath + "/Space.octo");
        SaveManager saveManager = new SaveManager();
        // Each static copied here needs a matching line in Load, or its value will not survive a
        // restart.
        saveManager.X = CameraMove.X;
        saveManager.count = CameraMove.count;
        saveManager.S = CameraMove.S;
        saveManager.LvlS = CameraMove.LvlS;
        saveManager.H = CameraMove.H;
        saveManager.LvlH = CameraMove.LvlH;
        saveManager.SC = CameraMove.SC;
        saveManager.LvlSC = CameraMove.LvlSC;
        saveManager.AP = CameraMove.AP;
        saveManager.A = CameraMove.A;
        saveManager.LvlAP = CameraMove.LvlAP;
        saveManager.LvlSP = CameraMove.LvlSP;
        saveManager.MJ = CameraMove.MJ;
        saveManager.LvlMJ = CameraMove.LvlMJ;
        saveManager.MJUP = CameraMove.MJUP;
        saveManager.SP = CameraMove.SP;
        saveManager.SE = CameraMove.SE;
        saveManager.HC = CameraMove.HC;
        saveManager.LvlHC = CameraMove.LvlHC;
        saveManager.MP = CameraMove.MP;
        saveManager.LvlMP = CameraMove.LvlMP;
        saveManager.SpawnE = CameraMove.SpawnE;
        saveManager.click = CameraMove.click;
        saveManager.LVLINT = Lvl.LVLINT;
        saveManager.EXPCINT = Lvl.EXPCINT;
        saveManager.EXPNC = Lvl.EXPNC;
        saveManager.size = Lvl.size;
        saveManager.EX = Lvl.EX;
        saveManager.EXTOTAL = Lvl.EXTOTAL;
        saveManager.NG = PlanetMenu.NG;
        saveManager.AM = PlanetMenu.AM;
        saveManager.AG = PlanetMenu.AG;
        saveManager.APP = PlanetMenu.AP;
        saveManager.DX2 = PlanetMenu.DX2;
        saveManager.CV = PlanetMenu.CV;
        saveManager.APint = PlanetMenu.APint;
        saveManager.APvalue = PlanetMenu.APvalue;
        saveManager.LVLNG = PlanetMenu.LVLNG;
        saveManager.LVLAM = PlanetMenu.LVLAM;
        saveManager.LVLAG = PlanetMenu.LVLAG;
        saveManager.LVLAP = PlanetMenu.LVLAP;
        saveManager.LVLDX2 = PlanetMenu.LVLDX2;
        saveManager.LVLCV = PlanetMenu.LVLCV;
        saveManager.b1l = Boss.b1l;
        saveManager.b2l = Boss.b2l;
        saveManager.b3l = Boss.b3l;
        saveManager.b4l = Boss.b4l;
        saveManager.b5l = Boss.b5l;
        saveManager.b6l = Boss.b6l;
        saveManager.b7l = Boss.b7l;
        saveManager.b8l = Boss.b8l;
        saveManager.b9l = Boss.b9l;
        saveManager.b10l = Boss.b10l;
        // The snapshot is written as one object, so the file holds exactly one SaveManager.
        binaryFormatter.Serialize(fileStream, saveManager);
        fileStream.Close();
        Debug.Log("save");
    }

    public void Load()
    {
        // With no save file the statics keep their initializers, which is the fresh-game state.
        if (File.Exists(Application.persistentDataPath + "/Space.octo"))
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            // Set before Deserialize so every object type in the stream passes through SaveBinder.
            binaryFormatter.Binder = new SaveBinder();
            FileStream fileStream = File.Open(Application.persistentDataPath + "/Space.octo", FileMode.Open);
            // A truncated or corrupt file throws here, and the stream is closed all the same.
            SaveManager saveManager;
            try
            {
                saveManager = (SaveManager)binaryFormatter.Deserialize(fileStream);
            }
            finally
            {
                fileStream.Close();
            }
            // Assignment starts only after the whole file has been read, so a failed read leaves
            // every static as it was; PlanetMenu.AP comes back from APP.
            CameraMove.X = saveManager.X;
            CameraMove.count = saveManager.count;
            CameraMove.S = saveManager.S;
            CameraMove.LvlS = saveManager.LvlS;
            CameraMove.H = saveManager.H;
            CameraMove.LvlH = saveManager.LvlH;
            CameraMove.SC = saveManager.SC;
            CameraMove.LvlSC = saveManager.LvlSC;
            CameraMove.AP = saveManager.AP;
            CameraMove.A = saveManager.A;
            CameraMove.LvlAP = saveManager.LvlAP;
            CameraMove.LvlSP = saveManager.LvlSP;
            CameraMove.MJ = saveManager.MJ;
            CameraMove.LvlMJ = saveManager.LvlMJ;
            CameraMove.MJUP = saveManager.MJUP;
            CameraMove.SP = saveManager.SP;
            CameraMove.SE = saveManager.SE;
            CameraMove.HC = saveManager.HC;
            CameraMove.LvlHC = saveManager.LvlHC;
            CameraMove.MP = saveManager.MP;
            CameraMove.LvlMP = saveManager.LvlMP;
            CameraMove.SpawnE = saveManager.SpawnE;
            CameraMove.click = saveManager.click;
            // Lvl values are restored as a set: EX and EXTOTAL must stay consistent with EXPCINT
            // for the level-up check to trigger.
            Lvl.LVLINT = saveManager.LVLINT;
            Lvl.EXPCINT = saveManager.EXPCINT;
            Lvl.EXPNC = saveManager.EXPNC;
            Lvl.size = saveManager.size;
            Lvl.EX = saveManager.EX;
            Lvl.EXTOTAL = saveManager.EXTOTAL;
            PlanetMenu.NG = saveManager.NG;
            PlanetMenu.AM = saveManager.AM;
            PlanetMenu.AG = saveManager.AG;
            PlanetMenu.AP = saveManager.APP;
            PlanetMenu.DX2 = saveManager.DX2;
            PlanetMenu.CV = saveManager.CV;
            PlanetMenu.APint = saveManager.APint;
            PlanetMenu.APvalue = saveManager.APvalue;
            PlanetMenu.LVLNG = saveManager.LVLNG;
            PlanetMenu.LVLAM = saveManager.LVLAM;
            PlanetMenu.LVLAG = saveManager.LVLAG;
            PlanetMenu.LVLAP = saveManager.LVLAP;
            PlanetMenu.LVLDX2 = saveManager.LVLDX2;
            PlanetMenu.LVLCV = saveManager.LVLCV;
            // The ten Boss values come back in the same fields SaveData filled.
            Boss.b1l = saveManager.b1l;
            Boss.b2l = saveManager.b2l;
            Boss.b3l = saveManager.b3l;
            Boss.b4l = saveManager.b4l;
            Boss.b5l = saveManager.b5l;
            Boss.b6l = saveManager.b6l;
            Boss.b7l = saveManager.b7l;
            Boss.b8l = saveManager.b8l;
            Boss.b9l = saveManager.b9l;
            Boss.b10l = saveManager.b10l;
            Debug.Log("load");
        }
    }

    public static void Delete()
    {
        // File.Delete does nothing if the file is absent; after quitting, the next launch finds no
        // file and starts from the initializers, though Quit is ignored in the editor.
        File.Delete(Application.persistentDataPath + "/Space.octo");
		Application.Quit();
    }
}
