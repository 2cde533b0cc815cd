/*
 * Sells six upgrades paid from the shared CameraMove.count score, each with a static price and
 * level that outlive any instance and are written by XMLManager. Every frame Update redraws all
 * prices and levels and swaps each upgrade's lock and open objects by whether the score reaches
 * its price. Each buy handler deducts the current price, applies its effect to Boss statics, the
 * boss instance or the autopilot income, and then raises the price. AG can be bought once: it
 * starts a repeating Damage call on the boss and destroys its own buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlanetMenu : MonoBehaviour
{
    /// <summary>
    /// Price of the NG upgrade; each purchase adds 2000, giving 1000, 3000, 5000.
    /// </summary>
    public static int NG = 1000;

    public static int AM = 1000;

    public static int AG = 1500;

    public static int AP = 1300;

    /// <summary>
    /// Price of the damage doubler, tripled per purchase: 5000, 15000, 45000.
    /// </summary>
    public static int DX2 = 5000;

    public static int CV = 1000;

    /// <summary>
    /// Score added per Autopilot call; AP purchases raise it by 20 and AM purchases lower it by 50,
    /// so 500 becomes 520, then 470.
    /// </summary>
    public static int APint = 500;

    /// <summary>
    /// Interval in seconds of the repeating Damage call that AGbuy starts on boss.
    /// </summary>
    public static float APvalue = 1f;

    /// <summary>
    /// Levels start at 1 and rise by one per purchase; only LVLAG also decides behaviour.
    /// </summary>
    public static int LVLNG = 1;

    public static int LVLAM = 1;

    public static int LVLAG = 1;

    public static int LVLAP = 1;

    public static int LVLDX2 = 1;

    public static int LVLCV = 1;

    public Text TLVLNG;

    public Text TLVLAM;

    public Text TLVLAG;

    public Text TLVLAP;

    public Text TLVLDX2;

    public Text TLVLCV;

    public Text TScoreNG;

    public Text TScoreAM;

    public Text TScoreAG;

    public Text TScoreAP;

    public Text TScoreDX2;

    public Text TScoreCV;

    public GameObject LockNG;

    public GameObject LockAM;

    public GameObject LockAG;

    public GameObject LockAP;

    public GameObject LockDX2;

    public GameObject LockCV;

    public GameObject OpenNG;

    public GameObject OpenAM;

    public GameObject OpenAG;

    public GameObject OpenAP;

    public GameObject OpenDX2;

    public GameObject OpenCV;

    public GameObject AGmax;

    public GameObject TAGmax;

    public Boss boss;

    /// <summary>
    /// Resets the levels and most prices to their starting values, then draws all of them.
    /// </summary>
    private void start()
    {
        NG = 1000;
        AM = 1000;
        AG = 1500;
        AP = 1300;
        CV = 1000;
        APvalue = 1f;
        LVLNG = 1;
        LVLAM = 1;
        LVLAG = 1;
        LVLAP = 1;
        LVLDX2 = 1;
        LVLCV = 1;
        TScoreNG.text = string.Empty + NG;
        TScoreAM.text = string.Empty + AM;
        TScoreAG.text = string.Empty + AG;
        TScoreAP.text = string.Empty + AP;
        TScoreDX2.text = string.Empty + DX2;
        TScoreCV.text = string.Empty + CV;
        TLVLNG.text = string.Empty + LVLNG;
        TLVLAM.text = string.Empty + LVLAM;
        TLVLAG.text = string.Empty + LVLAG;
        TLVLAP.text = string.Empty + LVLAP;
        TLVLDX2.text = string.Empty + LVLDX2;
        TLVLCV.text = string.Empty + LVLCV;
    }

    private void Update()
    {
        TScoreNG.text = string.Empty + NG;
        TScoreAM.text = string.Empty + AM;
        TScoreAG.text = string.Empty + AG;
        TScoreAP.text = string.Empty + AP;
        TScoreDX2.text = string.Empty + DX2;
        TScoreCV.text = string.Empty + CV;
        TLVLNG.text = string.Empty + LVLNG;
        TLVLAM.text = string.Empty + LVLAM;
        TLVLAG.text = string.Empty + LVLAG;
        TLVLAP.text = string.Empty + LVLAP;
        TLVLDX2.text = string.Empty + LVLDX2;
        TLVLCV.text = string.Empty + LVLCV;
        // A score exactly equal to the price counts as affordable: with NG at 1000, a count of
        // 1000 opens it.
        if (CameraMove.count >= NG)
        {
            LockNG.SetActive(false);
            OpenNG.SetActive(true);
        }
        if (CameraMove.count >= AM)
        {
            LockAM.SetActive(false);
            OpenAM.SetActive(true);
        }
        // The LVLAG < 2 check keeps Update off LockAG and OpenAG once AGbuy has destroyed them at
        // level 2.
        if (LVLAG < 2 && CameraMove.count >= AG)
        {
            LockAG.SetActive(false);
            OpenAG.SetActive(true);
        }
        if (CameraMove.count >= AP)
        {
            LockAP.SetActive(false);
            OpenAP.SetActive(true);
        }
        if (CameraMove.count >= DX2)
        {
            LockDX2.SetActive(false);
            OpenDX2.SetActive(true);
        }
        if (CameraMove.count >= CV)
        {
            LockCV.SetActive(false);
            OpenCV.SetActive(true);
        }

        // Locks again below the price.
        if (CameraMove.count < NG)
        {
            LockNG.SetActive(true);
            OpenNG.SetActive(false);
        }
        if (CameraMove.count < AM)
        {
            LockAM.SetActive(true);
            OpenAM.SetActive(false);
        }
        if (LVLAG < 2 && CameraMove.count < AG)
        {
            LockAG.SetActive(true);
            OpenAG.SetActive(false);
        }
        if (CameraMove.count < AP)
        {
            LockAP.SetActive(true);
            OpenAP.SetActive(false);
        }
        if (CameraMove.count < DX2)
        {
            LockDX2.SetActive(true);
            OpenDX2.SetActive(false);
        }
        if (CameraMove.count < CV)
        {
            LockCV.SetActive(true);
            OpenCV.SetActive(false);
        }
    }

    private void NGbuy()
    {
        // The price is taken before it rises, so the first purchase costs 1000 and the next 3000;
        // the label set below still shows the old price until Update redraws it next frame.
        CameraMove.count -= NG;
        TScoreNG.text = string.Empty + NG;
        // Each NG level adds one to the static Boss.DMG shared by all bosses.
        Boss.DMG++;
        LVLNG++;
        TLVLNG.text = string.Empty + LVLNG;
        NG += 2000;
    }

    private void AMbuy()
    {
        CameraMove.count -= AM;
        TScoreAM.text = string.Empty + AM;
        // AM lowers the autopilot income by 50 per purchase.
        APint-=50;
        LVLAM++;
        TLVLAM.text = string.Empty + LVLAM;
        AM += 2000;
    }

    private void AGbuy()
    {
        CameraMove.count -= AG;
        TScoreAG.text = string.Empty + AG;
        // Starts Damage on this boss instance with no delay, repeating every APvalue seconds.
        boss.InvokeRepeating("Damage", 0f, APvalue);
        LVLAG++;
        TLVLAG.text = string.Empty + LVLAG;
        AG += 2000;
        // After the first purchase the level is 2, so this upgrade is bought only once and its
        // buttons are removed; Update then leaves them alone.
        if (LVLAG >= 2)
        {
            Destroy(OpenAG);
            Destroy(LockAG);
            AGmax.SetActive(true);
            TAGmax.SetActive(true);
        }
    }

    private void APbuy()
    {
        CameraMove.count -= AP;
        TScoreAP.text = string.Empty + AP;
        APint+=20;
        LVLAP++;
        TLVLAP.text = string.Empty + LVLAP;
        AP += 2000;
    }

    private void DX2buy()
    {
        CameraMove.count -= DX2;
        TScoreDX2.text = string.Empty + DX2;
        // Doubles the static Boss.DMG, including damage gained from NG levels: 3 becomes 6.
        Boss.DMG *= 2;
        LVLDX2++;
        TLVLDX2.text = string.Empty + LVLDX2;
        DX2 *= 3;
    }

    private void CVbuy()
    {
        CameraMove.count -= CV;
        TScoreCV.text = string.Empty + CV;
        // Lowers the static Boss.MynusScore by 50 per purchase.
        Boss.MynusScore-=50;
        LVLCV++;
        TLVLCV.text = string.Empty + LVLCV;
        // Price rises by 1000 per purchase: 1000, 2000, 3000.
        CV += 1000;
    }

   /// <summary>
   /// Adds APint to the score; Boss invokes it during a fight.
   /// </summary>
   void Autopilot()
    {
        CameraMove.count += APint;
    }
}
