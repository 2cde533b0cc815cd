/*
 * Serializable snapshot of the static game state that XMLManager fills on save and copies back on
 * load, one public field per value.
 */
using System;

[Serializable]
internal class SaveManager
{
    /// <summary>
    /// BinaryFormatter matches fields by name, so renaming or removing one stops older save files
    /// from loading.
    /// </summary>
    public int AP;

    /// <summary>
    /// Holds PlanetMenu.AP, since AP already holds CameraMove.AP.
    /// </summary>
    public int APP;

    /// <summary>
    /// The initializer does not run when BinaryFormatter restores an instance; the saved value
    /// replaces it.
    /// </summary>
    public int APint = 500;

    public float APvalue;

    public int CV;

    public int DX2;

    public int EXPCINT;

    public int EXPNC;

    public int HC;

    public int LvlAP;

    public int LvlH;

    public int LvlHC;

    public int LvlMJ;

    public int LvlMP;

    public int LvlS;

    public int LvlSC;

    public int LvlSP;

    public int MJ;

    public int MJUP;

    public int MP;

    public int NG;

    public int X;

    public int click;

    public int count;

    public float size;

    public int S;

    public int SC;

    public int SE;

    public int SP;

    public int LVLINT;

    public int SpawnE;

    public int b10l;

    public int b1l;

    public int b2l;

    public int b3l;

    public int b4l;

    public int b5l;

    public int b6l;

    public int b7l;

    public int b8l;

    public int b9l;

    public int AM;

    public int AG;

    public float EX;

    public float EXTOTAL;

    public int H;

    public int A;

    public int up;

    public int LVLNG;

    public int LVLAM;

    public int LVLAG;

    public int LVLAP;

    public int LVLDX2;

    public int LVLCV;
}
