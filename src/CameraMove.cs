/*
 * Runs a clicker economy kept in static fields. Score adds X to count per click, and each upgrade
 * method spends count on its price, raises that price by a fixed step (or doubles it) and raises a
 * level counter. Every frame, Update redraws each price and level label and shows an upgrade's
 * button or its lock depending on whether count reaches that price. It also reveals more objects
 * as LvlMP rises. AutoPilot and SecondPilot add income once per second through InvokeRepeating,
 * one repeat per purchase, and Load copies saved values from a binary file back into the same
 * statics.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.SceneManagement;

[Serializable]
class PlayerData      
{
    /// <summary>
    /// The initializer runs at each construction, so money holds count as it is when the object is
    /// created, not a live link to it.
    /// </summary>
    public int money = CameraMove.count;
}

public class CameraMove : MonoBehaviour
{
    public Camera camera;
    public Text score;

    /// <summary>
    /// This is the balance every method reads and spends. Being static, it and the other static
    /// prices and levels keep their values across scene loads, while the instance fields do not.
    /// </summary>
    public static int count = 0;

	/// <summary>
	/// Points added per Score call; ScorePlus adds 1 to it, and SuperClick and HyperClick add 5
	/// each.
	/// </summary>
	public static int X=1;

	/// <summary>
	/// Price of ScorePlus, which doubles on each purchase: 100, 200, 400 and so on.
	/// </summary>
	public static int S = 100;
    public Text TextS;
	public static int LvlS=1;
	public Text TextLvlS;

	public static int H = 500;
	public Text TextH;
	public static int LvlH=1;
	public Text TextLvlH;

	public static int SC = 500;
	public Text TextSC;
    public static int LvlSC=1;
    public Text TextLvlSC;

	public static int AP = 300;
	public static int A = 1; 
	public static int LvlAP=1;
	public Text TextAP;
	public Text TextLvlAP;

	public static int MJ = 1000;
    public static int LvlMJ=1;
	public Text TextMJ;
	public Text TextLvlMJ;
	/// <summary>
	/// MegaJump adds this to count; only Load assigns it.
	/// </summary>
	public static int MJUP = 2000;
	
	public static int SP = 800;
	/// <summary>
	/// Income per tick of each SecondPilot repeat; every purchase adds 2.
	/// </summary>
	public static int SE = 2;
    public static int LvlSP=1;
	public Text TextSP;
	public Text TextLvlSP;
	
	public static int HC = 1000;
    public static int LvlHC=1;
	public Text TextHC;
	public Text TextLvlHC;

	public static int MP=5000;
	public static int LvlMP=1;
	public Text TextMP;
	public Text TextLvlMP;

	public static float up = 0.1f;

	public GameObject V;
	public GameObject SCB;
	public GameObject APB;
	public GameObject HPB;
	public GameObject MJB;
	public Text PlanetT;
	public Text PlanetTn;

	public GameObject MAX;
	public GameObject MAXT;

	public GameObject HomePlanet;
	public GameObject lose;

	/// <summary>
	/// Click total at which Score next spawns enemy; it moves up by 500 each time it is reached.
	/// </summary>
	public static int SpawnE=500;
	
	private Camera _camera;

	private Transform _transform;

	private Vector3 m_Position = new Vector3(1.0F, 1.0f, 1.0F);
	
	//SHIP BLOK „CADE UZ BUY

	public GameObject shipunlock1;
	public GameObject shipunlock2;
	public GameObject shipunlock3;
	public GameObject shipunlock4;
	public GameObject shipunlock5;
	public GameObject shipunlock6;
	public GameObject shipunlock7;
	public GameObject shipunlock8;
	public GameObject shipunlock9;
	public GameObject shipunlock10;
	public GameObject shipunlock11;
	public GameObject shipunlock12;
	
	public GameObject shipunBuy1;
	public GameObject shipunBuy2;
	public GameObject shipunBuy3;
	public GameObject shipunBuy4;
	public GameObject shipunBuy5;
	public GameObject shipunBuy6;
	public GameObject shipunBuy7;
	public GameObject shipunBuy8;
	public GameObject shipunBuy9;
	public GameObject shipunBuy10;
	public GameObject shipunBuy11;
	public GameObject shipunBuy12;
	
	public GameObject enemy;
	/// <summary>
	/// Counted up by Click and compared with SpawnE in Score.
	/// </summary>
	public static int click = 0;
	

	public GameObject hyperDriveB1;
    public GameObject ScoreUpB;
    public GameObject SuperClickB;
    public GameObject AutoPilotB;
    public GameObject MegaJumpB;
    public GameObject SecondPilotB;
    public GameObject HyperClickB;
    public GameObject HomePlanetB;
	
	public GameObject hyperDrivelock1;
	public GameObject ScoreUpLock;
    public GameObject SuperClickLock;
    public GameObject AutoPilotLock;
    public GameObject MegaJumpLock;
    public GameObject SecondPilotLock;
    public GameObject HyperClickLock;
    public GameObject HomePlanetLock;


    void Update()
    {
		if (LvlMP > 1)
		{
			HomePlanet.SetActive(true);
		}

		score.text = "" + count;
		count = count;

		TextS.text = "" + S;
		TextLvlS.text = "" + LvlS;
		TextH.text = "" + H;
		TextLvlH.text = "" + LvlH;
		TextSC.text = "" + SC;
		TextLvlSC.text = "" + LvlSC;
		TextAP.text = "" + AP;
		TextLvlAP.text = "" + LvlAP;
		TextMJ.text = "" + MJ;
		TextLvlMJ.text = "" + LvlMJ;
		TextSP.text = "" + SP;
		TextLvlSP.text = "" + LvlSP;
		TextHC.text = "" + HC;
		TextLvlHC.text = "" + LvlHC;
		TextMP.text = "" + MP;
		TextLvlMP.text = "" + LvlMP;
		
		S = S;
		LvlS = LvlS;
		H = H;
		LvlH = LvlH;
		SC = SC;
		LvlSC = LvlSC;
		
		AP = AP;
		A = A;
		LvlAP = LvlAP;
		
		MJ = MJ;
		LvlMJ = LvlMJ;
		MJUP = MJUP;

		SP = SP;
		SE = SE;

		HC = HC;
		LvlHC = LvlHC;

		MP = MP;
		LvlMP = LvlMP;

		up = up;
		
		SpawnE = SpawnE;
		click = click;
		
          
		// Each price gets a complementary pair of checks, so exactly one of the button and its
		// lock is active after this frame. This also locks buttons again when count falls below a
		// price outside a purchase.
		if(count >= S)
        {
			ScoreUpLock.SetActive(false);
			ScoreUpB.SetActive(true);
        }
		if(count < S)
        {
			ScoreUpLock.SetActive(true);
			ScoreUpB.SetActive(false);
        }
		
		
        if(count >= H)
        {
			hyperDriveB1.SetActive(true);
			hyperDrivelock1.SetActive(false);
        }
		if(count < H)
        {
			hyperDriveB1.SetActive(false);
			hyperDrivelock1.SetActive(true);
        }
		
		
		
		if(count >= SC)
        {
			SuperClickLock.SetActive(false);
			SuperClickB.SetActive(true);
        }
		if(count < SC)
        {
			SuperClickLock.SetActive(true);
			SuperClickB.SetActive(false);
        }
		
		
		if(count >= AP)
        {
			AutoPilotLock.SetActive(false);
			AutoPilotB.SetActive(true);
        }
		if(count < AP)
        {
			AutoPilotLock.SetActive(true);
			AutoPilotB.SetActive(false);
        }
		
		
		if(count >= MJ)
        {
			MegaJumpLock.SetActive(false);
			MegaJumpB.SetActive(true);
        }
		if(count < MJ)
        {
			MegaJumpLock.SetActive(true);
			MegaJumpB.SetActive(false);
        }
		
		
		if(count >= SP)
        {
			SecondPilotLock.SetActive(false);
			SecondPilotB.SetActive(true);
        }
        if(count < SP)
        {
			SecondPilotLock.SetActive(true);
			SecondPilotB.SetActive(false);
        }
		
		
		if(count >= HC)
        {
			HyperClickLock.SetActive(false);
			HyperClickB.SetActive(true);
        }
        if(count < HC)
        {
			HyperClickLock.SetActive(true);
			HyperClickB.SetActive(false);
        }
		
		
		if(count >= MP)
        {
			HomePlanetLock.SetActive(false);
			HomePlanetB.SetActive(true);
        }
        if(count < MP)
        {
			HomePlanetLock.SetActive(true);
			HomePlanetB.SetActive(false);
        }
		
		
		
		
		
		// These reveal steps run after the affordability checks, so at LvlMP 7 or more the home
		// planet button and lock stay hidden instead of being reshown above. Example: LvlMP 3
		// shows V and sets PlanetT to 4.
		if(LvlMP >= 3)
        {
			V.SetActive(true);
			PlanetT.text= "" + (LvlMP+1);
        }
		if(LvlMP >= 4)
        {
			SCB.SetActive(true);
        }
        if(LvlMP >= 5)
        {
			APB.SetActive(true);
        }
        if(LvlMP >= 6)
        {
			HPB.SetActive(true);
        }
        if(LvlMP >= 7)
        {
			PlanetTn.text= "";
			PlanetT.text= "";
			MJB.SetActive(true);
			MAX.SetActive(true);
			HomePlanetLock.SetActive(false);
			HomePlanetB.SetActive(false);
        }
		
		
		// While count stays negative, this shows lose and calls XMLManager.Delete on every frame,
		// not once.
		if(count < 0)
        {
			lose.SetActive(true);
			XMLManager.Delete();
        }
		
    }
    

    /// <summary>
    /// Unity calls Awake when the instance loads, before any Update. The loops start LvlAP − 1 and
    /// LvlSP − 1 repeats, so LvlAP 3 restarts two AutoPilot repeats and level 1 restarts none.
    /// </summary>
    void Awake()
	{
		
		
        // The static levels outlive a scene reload, so the timers bought earlier are started again
        // here, one repeat per purchase.
        for(int i = 1; i < LvlAP; i++)
		{
			InvokeRepeating("AutoPilot", 0f, 1f);
		}
        for(int i = 1; i < LvlSP; i++)
		{
			InvokeRepeating("SecondPilot", 0f, 1f);
		}



		Debug.Log("SDSDA");
	
	}
	
	void start()
	{
		S = S;
		LvlS = LvlS;

		H = H;
		LvlH = LvlH;

		SC = SC;
		LvlSC = LvlSC;

		AP = AP;
		A = A;
		LvlAP = LvlAP;

		MJ = MJ;
		LvlMJ = LvlMJ;
		MJUP = MJUP;

		SP = SP;
		SE = SE;

		HC = HC;
		LvlHC = LvlHC;

		MP = MP;
		LvlMP = LvlMP;


		SpawnE = SpawnE;
		click = click;
	}

//BUTONI	
    public void cameramove()
    {
        // Moves the camera up 0.07 units per call, or 0.14 once count exceeds 10.
        camera.transform.position += new Vector3(0, 0.07f, 0);
        if (count > 10)
		{
			camera.transform.position += new Vector3(0, 0.07f, 0);
		}
		
    }
	
	
    /// <summary>
    /// Adds X per call, then reveals any ship or upgrade buttons the new count affords and calls
    /// XMLManager.SaveData, so each call ends in a save.
    /// </summary>
    public void Score()
    {
		
		count += X;
		score.text = "" + count;

		
		//SHIP BLOCK
		
		if(count >= 150)
		{
			// The thresholds are checked independently, so one call can open several ships (count
			// 2600 opens the first four); none are closed again here.
			shipunlock1.SetActive(false);
			shipunBuy1.SetActive(true);
		}
		if(count >= 500)
		{
			shipunlock2.SetActive(false);
			shipunBuy2.SetActive(true);
		}
		if(count >= 1000)
		{
			shipunlock3.SetActive(false);
			shipunBuy3.SetActive(true);
		}
		if(count >= 2500)
		{
			shipunlock4.SetActive(false);
			shipunBuy4.SetActive(true);
		}
		if(count >= 4000)
		{
			shipunlock5.SetActive(false);
			shipunBuy5.SetActive(true);
		}
		if(count >= 7000)
		{
			shipunlock6.SetActive(false);
			shipunBuy6.SetActive(true);
		}
		if(count >= 10000)
		{
			shipunlock7.SetActive(false);
			shipunBuy7.SetActive(true);
		}
		if(count >= 15000)
		{
			shipunlock8.SetActive(false);
			shipunBuy8.SetActive(true);
		}
		if(count >= 18000)
		{
			shipunlock9.SetActive(false);
			shipunBuy9.SetActive(true);
		}
		if(count >= 20000)
		{
			shipunlock10.SetActive(false);
			shipunBuy10.SetActive(true);
		}
		if(count >= 25000)
		{
			shipunlock11.SetActive(false);
			shipunBuy11.SetActive(true);
		}
		if(count >= 27000)
		{
			shipunlock12.SetActive(false);
			shipunBuy12.SetActive(true);
		}
		
		//KONTROLA KOLIKO SE BUTONA KLIKIRA PO PLANETI

		if (click >= SpawnE)
		{
			// Fires once each time click reaches SpawnE: with SpawnE at 500, click 500 triggers it
			// and SpawnE becomes 1000.
			Price.P += 100;
			enemy.SetActive(true);
			Enemy.MynusScore = 1;
			SpawnE += 500;
		}


        // These checks only unlock; locking again when count is below a price is left to Update.
        if(count >= H)
        {
			hyperDriveB1.SetActive(true);
			hyperDrivelock1.SetActive(false);
        }
        if(count >= S)
        {
			ScoreUpLock.SetActive(false);
			ScoreUpB.SetActive(true);
        }
        if(count >= SC)
        {
			SuperClickLock.SetActive(false);
			SuperClickB.SetActive(true);
        }
        if(count >= AP)
        {
			AutoPilotLock.SetActive(false);
			AutoPilotB.SetActive(true);
        }
        if(count >= MJ)
        {
			MegaJumpLock.SetActive(false);
			MegaJumpB.SetActive(true);
        }
        if(count >= SP)
        {
			SecondPilotLock.SetActive(false);
			SecondPilotB.SetActive(true);
        }
        if(count >= HC)
        {
			HyperClickLock.SetActive(false);
			HyperClickB.SetActive(true);
        }
        if(count >= MP)
        {
			HomePlanetLock.SetActive(false);
			HomePlanetB.SetActive(true);
        }
		XMLManager.SaveData();
    }
//BUTONI ZA PLANETE	
    private void HyperDrive()
    {
        // Moves the camera up 1 unit, or 2 once count exceeds 10. It adds 200 to count rather than
        // taking H from it, while H still rises by 4500, from 500 to 5000 to 9500.
        camera.transform.position += new Vector3(0, 1f, 0);
        if (count > 10)
        {
            camera.transform.position += new Vector3(0, 1f, 0);
        }
		H += 4500;
		count += 200;
        score.text = "" + count;
		TextH.text = "" + H;
		LvlH += 1;
		TextLvlH.text = "" + LvlH;
		hyperDriveB1.SetActive(false);
		hyperDrivelock1.SetActive(true);
    }
	
	private void ScorePlus()
	{
		// The check only requires a non-negative balance; affordability comes from Update showing
		// the button only while count is at least S.
		if (count >= 0)
		{
		count -= S;
        // A first purchase at 100 leaves S at 200; the next costs 200 and leaves 400.
        S += S;
        TextS.text = "" + S;
        X += 1;
		LvlS += 1;
		TextLvlS.text = "" + LvlS;
		ScoreUpLock.SetActive(true);
		ScoreUpB.SetActive(false);
		}
	}
	
	private void SuperClick()
	{
		// Each SuperClick costs 1500 more than the last (500, 2000, 3500) and adds 5 points per
		// click.
		count -= SC;
		SC += 1500;
		X += 5;
        score.text = "" + count;
        TextSC.text = "" + SC;
		LvlSC += 1;
		TextLvlSC.text = "" + LvlSC;
        SuperClickLock.SetActive(true);
        SuperClickB.SetActive(false);
	}
	
	private void AutoPilotLoop()
	{
		// Every call starts another independent repeat, so after n purchases AutoPilot runs n
		// times per second and adds n times A.
		InvokeRepeating("AutoPilot", 0f, 1f);
		count -= AP;
		LvlAP += 1;
		TextLvlAP.text = "" + LvlAP;
		AP += 500;
		TextAP.text = "" + AP;
		AutoPilotLock.SetActive(true);
		AutoPilotB.SetActive(false);
	}
	
	private void AutoPilot()
	{
		// A is read at each tick, so a changed A applies to every running repeat.
		count += A;
		
		score.text = "" + count;
	}
//	(NA KLIK)
	private void MegaJump()
	{
		MJ += 4000;
		// Adds MJUP, 2000 at start, without deducting MJ; MJ rises by 4000 per use, from 1000 to
		// 5000.
		count += MJUP;
        score.text = "" + count;
		TextMJ.text = "" + MJ;
		LvlMJ += 1;
        TextLvlMJ.text = "" + LvlMJ;
		MegaJumpLock.SetActive(true);
		MegaJumpB.SetActive(false);
	}
	
	private void SecondPilotLoop()
	{
        InvokeRepeating("SecondPilot", 0f, 1f);
		count -= SP;
		LvlSP += 1;
        TextLvlSP.text = "" + LvlSP;
		SP += 500;
		// Every repeat reads SE at each tick, so income grows faster than the purchase count: one
		// purchase gives 4 per second, two give 2 × 6 = 12.
		SE += 2;
		TextSP.text = "" + SP;
		SecondPilotB.SetActive(false);
		SecondPilotLock.SetActive(true);
	}
	
	private void SecondPilot()
	{
		count += SE;

		score.text = "" + count;
	}
	
	private void HyperClick()
	{
		// HC rises by 5000 per purchase, from 1000 to 6000, and each purchase adds 5 to X.
		count -= HC;
		HC += 5000;
		X += 5;
        score.text = "" + count;
        TextHC.text = "" + HC;
		LvlHC += 1;
        TextLvlHC.text = "" + LvlHC;
        HyperClickLock.SetActive(true);
        HyperClickB.SetActive(false);
	}
	
	private void homePlanet()
	{
        // MP climbs by 10000 per level (5000, 15000, 25000) while LvlMP rises by one.
        count -= MP;
		MP += 10000;
        TextMP.text = "" + MP;
		LvlMP += 1;
        TextLvlMP.text = "" + LvlMP;
		
		
		if(LvlMP >= 3)
        {
			V.SetActive(true);
			PlanetT.text= "" + (LvlMP+1);
        }
		if(LvlMP >= 4)
        {
			SCB.SetActive(true);
        }
        if(LvlMP >= 5)
        {
			APB.SetActive(true);
        }
        if(LvlMP >= 6)
        {
			HPB.SetActive(true);
        }
        // Unlike the same step in Update, this shows MAXT rather than MAX.
        if(LvlMP >= 7)
        {
			PlanetTn.text= "";
			PlanetT.text= "";
			MJB.SetActive(true);
			MAXT.SetActive(true);
			HomePlanetLock.SetActive(false);
			HomePlanetB.SetActive(false);
        }
		
		// Runs after the reveal steps and shows the lock again even at LvlMP 7 or more; the next
		// Update hides both again there.
		HomePlanetLock.SetActive(true);
		HomePlanetB.SetActive(false);
	}
	
	private void Click()
	{
		// Each call adds one toward the SpawnE threshold checked in Score.
		click+=1;
	}
	
	private void MinusScore()
	{
		
	}


    public void Load()
	{
		// Without the file nothing is assigned and the current statics keep their values.
		if(File.Exists(Application.persistentDataPath + "/Space.octo"))
		{
			BinaryFormatter bf = new BinaryFormatter();
			// The binder limits deserialization to SaveManager itself; any other type name in the
			// stream throws SerializationException.
			bf.Binder = new SaveManagerBinder();
			FileStream file = File.Open(Application.persistentDataPath + "/Space.octo", FileMode.Open);
			SaveManager save;
			// The finally closes the stream even when Deserialize throws; the exception still
			// leaves Load before any static is assigned.
			try
			{
				save = (SaveManager)bf.Deserialize(file);
			}
			finally
			{
				file.Close();
			}
			X = save.X;
			count = save.count;
			S = save.S;
			LvlS = save.LvlS;
			H = save.H;
			LvlH = save.LvlH;
			SC = save.SC;
			LvlSC = save.LvlSC;
			AP = save.AP;
			A = save.A;
			LvlAP = save.LvlAP;
			// LvlAP and LvlSP are restored here, but the income repeats are rebuilt from them only
			// in Awake.
			LvlSP = save.LvlSP;
			MJ = save.MJ;
			LvlMJ = save.LvlMJ;
			MJUP = save.MJUP;
			SP = save.SP;
			SE = save.SE;
			HC = save.HC;
			LvlHC = save.LvlHC;
			MP = save.MP;
			LvlMP = save.LvlMP;
			SpawnE = save.SpawnE;
			click = save.click;
		}
	}
	
	private sealed class SaveManagerBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			// Matches on the full type name alone; assemblyName is not consulted.
			if (typeName == typeof(SaveManager).FullName)
			{
				return typeof(SaveManager);
			}
			throw new SerializationException("Unexpected type in save file: " + typeName);
		}
	}
	
	
	private void TEST()
        {
            // count is an int, so a balance above 2047483647 wraps to negative here, which Update
            // then treats as a loss.
            count += 100000000;
            Lvl.LVLINT = 100;
        }
}
