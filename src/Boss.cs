/*
 * Runs boss fights against the shared CameraMove.count balance, which serves both as the player's
 * health and as the money the fights pay out. A SetHPBOSSn call sets the boss's HP, full HP,
 * reward and the per-tick drain PlanetMenu.APint. It also marks that boss as fought through its
 * static bNl field and starts PlayerDamage repeating, while Fight hides the menu and starts
 * PlanetMenu's Autopilot. Damage and DamageScrolle lower boss HP and its bar, Regeneration raises
 * them every half second, and WIN shows at HP 0 or below. Update mirrors the balance, keeps fought
 * bosses' win buttons disabled and unlocks boss buttons by Lvl.LVLINT; EndFight stops both
 * repeats, hides every boss and adds price to the balance.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boss : MonoBehaviour {

	public int DamagePlayer = 10;
	public int DamageBoss;
	public int AutoShot;
	public int Autopilot;
	public int Cover;
	public int DamageX2;
	public int count;

	    public Text PriceT;

	    /// <summary>
	    /// One static field per boss, nonzero until that boss is started; SetHPBOSSn sets its field
	    /// to 0, after which Update keeps the matching BossNWIN button non-interactable. Being
	    /// static, the zero is shared by every Boss instance.
	    /// </summary>
	    public static int b1l = 10000;
	    public static int b2l = 15000;
	    public static int b3l = 20000;
	    public static int b4l = 30000;
	    public static int b5l = 70000;
	    public static int b6l = 90000;
	    public static int b7l = 110000;
	    public static int b8l = 170000;
	    public static int b9l = 250000;
	    public static int b10l = 500000;
	    public static  int MynusScore = 500;
	    
    public Button Boss1WIN;
    public Button Boss2WIN;
    public Button Boss3WIN;
    public Button Boss4WIN;
    public Button Boss5WIN;
        public Button Boss6WIN;
    public Button Boss7WIN;
    public Button Boss8WIN;
    public Button Boss9WIN;
    public Button Boss10WIN;

      public Text TBoss1WINCH;
    public Text TBoss1WINNCH;
   /// <summary>
   /// b1 to b10 are each set to size 0 when the matching boss is started.
   /// </summary>
   public Scrollbar b1;
   public Scrollbar b2;
   public Scrollbar b3;
   public Scrollbar b4;
   public Scrollbar b5;
   public Scrollbar b6;
   public Scrollbar b7;
   public Scrollbar b8;
   public Scrollbar b9;
   public Scrollbar b10;
   
    public Text TPlayerHP;
	/// <summary>
	/// Copied from CameraMove.count at Start and every frame, so it shows the shared balance rather
	/// than a separate health pool.
	/// </summary>
	public int PlayerHP;
	public Scrollbar SPlayerHP;
	/// <summary>
	/// One step of the player bar, 1/PlayerHP, recomputed each frame from the current balance.
	/// </summary>
	public float PlayerHPdelit;
	
	public GameObject boss1;
	public GameObject boss2;
	public GameObject boss3;
	public GameObject boss4;
	public GameObject boss5;
	public GameObject boss6;
	public GameObject boss7;
	public GameObject boss8;
	public GameObject boss9;
	public GameObject boss10;
	
	
	public GameObject TextC;
	public GameObject WIN;
	public GameObject LVL;
	public GameObject ClickerF;
	public GameObject Pursh;
	public GameObject Rockets;
	public GameObject ButtonFly;
	public GameObject Pause;
	public GameObject LvlReward;
	public GameObject PlanetM;
	public GameObject BossM;
	public GameObject ExBAR;
    public GameObject BossMenu;
    public GameObject Menu;
    
    public GameObject Boss1Button;
    public GameObject Boss2Button;
    public GameObject Boss3Button;
    public GameObject Boss4Button;
    public GameObject Boss5Button;
        public GameObject Boss6Button;
    public GameObject Boss7Button;
    public GameObject Boss8Button;
    public GameObject Boss9Button;


    public GameObject Boss1ButtonLock;
    public GameObject Boss2ButtonLock;
    public GameObject Boss3ButtonLock;
    public GameObject Boss4ButtonLock;
    public GameObject Boss5ButtonLock;
        public GameObject Boss6ButtonLock;
    public GameObject Boss7ButtonLock;
    public GameObject Boss8ButtonLock;
    public GameObject Boss9ButtonLock;
    

     public GameObject PlayerHPG;
     public GameObject BossHPG;

     public GameObject bossBG;

     /// <summary>
     /// Target of the Autopilot repeat started in Fight and cancelled in EndFight.
     /// </summary>
     public PlanetMenu planetMenu;
    
     
    /// <summary>
    /// Current boss health; Damage lowers it by DMG and Regeneration raises it back toward HPN.
    /// </summary>
    public	int HP;
	public Text HpText;
	public int HPbar;
	public Scrollbar Scroll;
	public Text HpTextN;
	/// <summary>
	/// Full health of the current boss, set together with HP by Start and by each SetHPBOSSn.
	/// </summary>
	public int HPN;
	public float HpDelit;
	/// <summary>
	/// Static, so the hit size is shared by all Boss instances; Start resets it to 1.
	/// </summary>
	public static int DMG;
	
	public float Time = 1f;
	/// <summary>
	/// Reward added to CameraMove.count by EndFight and shown in PriceT; each SetHPBOSSn replaces
	/// it.
	/// </summary>
	public int price = 10000;

	public float PlayerSize = 1f;
	/// <summary>
	/// Filled fraction of the boss bar, moved by HpDelit per hit or regeneration tick and copied to
	/// Scroll each frame.
	/// </summary>
	public float  size = 1f;
	public float  MS = 1f;

	/// <summary>
	/// Repeat interval in seconds for PlayerDamage, from 0.9 for boss 1 down to 0.1 for bosses 9
	/// and 10.
	/// </summary>
	public float timeDamage = 1f;

	/// <summary>
	/// Below full health the boss regains one HP and one bar step a tick, up to HPN.
	/// </summary>
	void Regeneration()
	{
		if (HP < HPN)
		{
			HP++;
			size += HpDelit;
		}
	}
	
	void Start () {
		PlayerHP = CameraMove.count;
        TPlayerHP.text = "" + PlayerHP;
		PlayerSize = 1f;
		// Float division: a balance of 400 gives a step of 0.0025, and a balance of 0 gives
		// infinity instead of throwing.
		PlayerHPdelit = 1f/PlayerHP;

		DMG = 1;
		// Default boss health until a SetHPBOSSn call replaces it; with 10000 the bar step HpDelit
		// is 0.0001.
		HP = 10000;
		HPN = HP;
		HpDelit = 1f/HP;
		HPN = HP;
		size = 1f;
		// Regeneration starts at once and repeats every 0.5 s, so a damaged boss regains 2 HP per
		// second.
		InvokeRepeating("Regeneration",0f,0.5f);
	}
void Update () {
		// Refreshed each frame, so drain from PlayerDamage and rewards from EndFight show without
		// extra UI calls.
		PlayerHP = CameraMove.count;
        TPlayerHP.text = "" + PlayerHP;

        HP = HP;
        HPN = HPN;

		// The boss bar is redrawn from size every frame, so methods that change size need no UI
		// call of their own.
		Scroll.size = size;

      
        size = size;
        // HpDelit is recomputed every frame from the full HP, so every hit takes the same bar step.
        HpDelit = 1f/HPN;

        b1l = b1l;
b2l = b2l;
b3l = b3l;
b4l = b4l;
b5l = b5l;
b6l = b6l;
b7l = b7l;
b8l = b8l;
b9l = b9l;
b10l = b10l;

 // Once a boss has been started its bNl is 0, and these checks re-disable its win button on each
 // Update, so enabling it elsewhere lasts only until the next frame.
 if (b1l == 0)
            {
                Boss1WIN.interactable = false; //Кнопка закрыта для нажатия
               
            }
        
 if (b2l == 0)
            {
                Boss2WIN.interactable = false; //Кнопка закрыта для нажатия
               
            }
        
 if (b3l == 0)
            {
                Boss3WIN.interactable = false; //Кнопка закрыта для нажатия
               
            }
        
 if (b4l == 0)
            {
                Boss4WIN.interactable = false; //Кнопка закрыта для нажатия
               
            }
        
 if (b5l == 0)
            {
                Boss5WIN.interactable = false; //Кнопка закрыта для нажатия
               
            }
         if (b6l == 0)
            {
                Boss6WIN.interactable = false; //Кнопка закрыта для нажатия
               
            }
        
 if (b7l == 0)
            {
                Boss7WIN.interactable = false; //Кнопка закрыта для нажатия
               
            }
        
 if (b8l == 0)
            {
                Boss8WIN.interactable = false; //Кнопка закрыта для нажатия
               
            }
        
 if (b9l == 0)
            {
                Boss9WIN.interactable = false; //Кнопка закрыта для нажатия
               
            }
        
 if (b10l == 0)
            {
                Boss10WIN.interactable = false; //Кнопка закрыта для нажатия
               
            }
		
           // Shows the reward of the last boss set, or the default 10000 before any boss.
           PriceT.text = "" + price;
		
		b1 = b1;
		SPlayerHP.size = PlayerSize;
		
       
        PlayerSize = PlayerSize;
        PlayerHPdelit = 1f/PlayerHP;
	
// When the balance reaches 0 or below the drain stops; CancelInvoke by name removes every pending
// PlayerDamage repeat, including any stacked by repeated SetHPBOSSn calls. The balance is not
// raised back, so it can stay negative.
if (CameraMove.count <= 0)
        {
            CancelInvoke("PlayerDamage");

        }
		


  // Unlocks use a strict comparison: LVLINT 36 shows boss 1, and LVLINT 45 still shows only boss 1
  // because boss 2 needs 46. Update only shows buttons and hides locks here, never the reverse.
  if (Lvl.LVLINT >35)

        {
            //activate boss planet
            Boss1Button.SetActive(true);
            Boss1ButtonLock.SetActive(false);
        }
	
	 if (Lvl.LVLINT >45)

        {
            //activate boss planet
            Boss2Button.SetActive(true);
            Boss2ButtonLock.SetActive(false);

        }
        
         if (Lvl.LVLINT >55)

        {
            //activate boss planet
            Boss3Button.SetActive(true);
            Boss3ButtonLock.SetActive(false);

        }
        
         if (Lvl.LVLINT >65)

        {
            //activate boss planet
            Boss4Button.SetActive(true);
            Boss4ButtonLock.SetActive(false);

        }
        
           if (Lvl.LVLINT >75)

        {
            //activate boss planet
            Boss5Button.SetActive(true);
            Boss5ButtonLock.SetActive(false);

        }
          // The gaps narrow here: the remaining bosses open above 80, 90, 95 and 99.
          if (Lvl.LVLINT >80)

        {
            //activate boss planet
            Boss6Button.SetActive(true);
            Boss6ButtonLock.SetActive(false);
        }
        
           if (Lvl.LVLINT >90)

        {
            //activate boss planet
            Boss7Button.SetActive(true);
            Boss7ButtonLock.SetActive(false);

        }
	
    if (Lvl.LVLINT >95)

        {
            //activate boss planet
            Boss8Button.SetActive(true);
            Boss8ButtonLock.SetActive(false);

        }
    
    if (Lvl.LVLINT >99)

        {
            //activate boss planet
            Boss9Button.SetActive(true);
            Boss9ButtonLock.SetActive(false);

        }
    
    
     CameraMove.count = CameraMove.count;
     
     DamagePlayer = DamagePlayer;
     DamageBoss = DamageBoss;
     AutoShot = AutoShot;
     Autopilot = Autopilot;
     Cover = Cover;
     DamageX2 = DamageX2;
     

     }

 /// <summary>
 /// Each call shrinks the bar by HpDelit, which is 1/HPN. With HPN 100000 the step is 0.00001.
 /// </summary>
 void DamageScrolle()
	 {
        
		// size is not clamped here and can drop below 0; the Scrollbar clamps its own displayed
		// size to the 0 to 1 range.
		size = size - HpDelit;
        Scroll.size = size;
        
	 }

	 /// <summary>
	 /// The texts are written after HP is reduced, so they show the value after this hit.
	 /// WIN appears once HP reaches 0 or below, and HP can keep falling below 0.
	 /// </summary>
	 void Damage () {
        // With the DMG of 1 set in Start, a boss of 100000 HP needs 100000 calls, plus one for
        // each HP regained.
        HP = HP - DMG;
        HpTextN.text = "" + HPN;
        HpText.text = "" + HP;

        // WIN is only shown here; EndFight is what hides it again.
        if (HP <= 0 )
            {
                WIN.SetActive(true);
            }

	}


    /// <summary>
    /// These use &gt;= with the same thresholds Update checks with &gt;, so at exactly LVLINT 35
    /// Boss2Open shows Boss1Button while Update alone would not.
    /// </summary>
    void Boss2Open () {if (Lvl.LVLINT >= 35  ){Boss1Button.SetActive(true);Boss1ButtonLock.SetActive(false);}}
    void Boss3Open () {if (Lvl.LVLINT >= 45  ){Boss2Button.SetActive(true);Boss2ButtonLock.SetActive(false);}}
    void Boss4Open () {if (Lvl.LVLINT >= 55  ){Boss3Button.SetActive(true);Boss3ButtonLock.SetActive(false);}}
    void Boss5Open () {if (Lvl.LVLINT >= 65  ){Boss4Button.SetActive(true);Boss4ButtonLock.SetActive(false);}}
    void Boss6Open () {if (Lvl.LVLINT >= 75  ){Boss5Button.SetActive(true);Boss5ButtonLock.SetActive(false);}}
    void Boss7Open () {if (Lvl.LVLINT >= 80  ){Boss6Button.SetActive(true);Boss6ButtonLock.SetActive(false);}}
    void Boss8Open () {if (Lvl.LVLINT >= 90  ){Boss7Button.SetActive(true);Boss7ButtonLock.SetActive(false);}}
    void Boss9Open () {if (Lvl.LVLINT >= 95  ){Boss8Button.SetActive(true);Boss8ButtonLock.SetActive(false);}}
    void Boss10Open () {if (Lvl.LVLINT >= 99  ){Boss9Button.SetActive(true);Boss9ButtonLock.SetActive(false);}}
	
    /// <summary>
    /// Fight neither sets the boss nor starts the player drain; those come from a SetHPBOSSn call.
    /// </summary>
    public void Fight()
        {
            // attack bosss
            Menu.SetActive(false);
           
            // Autopilot runs on planetMenu with no delay and then once a second until EndFight
            // cancels it.
            planetMenu.InvokeRepeating("Autopilot",0f,1f);
            
            
            bossBG.SetActive(true);
        }

    /// <summary>
    /// bos1 to bos10 each only activate one boss object; EndFight deactivates all ten.
    /// </summary>
    public void bos1()
        {
           boss1.SetActive(true);
        }
        
   
    public void bos2()
        {
           boss2.SetActive(true);
        }
    public void bos3()
        {
           boss3.SetActive(true);
        }
    public void bos4()
        {
           boss4.SetActive(true);
        }
        
    public void bos5()
        {
           boss5.SetActive(true);
        }
        public void bos6()
        {
           boss6.SetActive(true);
        }
    public void bos7()
        {
           boss7.SetActive(true);
        }
    public void bos8()
        {
           boss8.SetActive(true);
        }
        
    public void bos9()
        {
           boss9.SetActive(true);
        }
     public void bos10()
        {
           boss10.SetActive(true);
        }
    /// <summary>
    /// Ends a fight in one step: stops the Autopilot and PlayerDamage repeats, restores Menu, and
    /// hides PlayerHPG, BossHPG, WIN, bossBG and every boss.
    /// </summary>
    public void EndFight()
        {
            PlayerHPG.SetActive(false);
            BossHPG.SetActive(false);
            planetMenu.CancelInvoke("Autopilot");
            CancelInvoke("PlayerDamage");
            Menu.SetActive(true);
             boss1.SetActive(false);
             boss2.SetActive(false);
             WIN.SetActive(false);
             PriceT.text = "" + price;
            // Pays the price set by the last SetHPBOSSn; each call adds it again, so two calls pay
            // twice.
            CameraMove.count += price;
             bossBG.SetActive(false);
         boss3.SetActive(false);
         boss4.SetActive(false);
         boss5.SetActive(false);
         boss6.SetActive(false);
         boss7.SetActive(false);
         boss8.SetActive(false);
         boss9.SetActive(false);
         boss10.SetActive(false);
        }
    
    public void PlayerDamage()
    {
        // APint is static on PlanetMenu and set by each SetHPBOSSn. With boss 1's 1000 every 0.9 s
        // and a balance of 5000, ticks at 0, 0.9, 1.8, 2.7 and 3.6 s bring it to 0, and Update
        // then cancels the repeat.
        CameraMove.count -= PlanetMenu.APint;
    }

    /// <summary>
    /// Each SetHPBOSSn follows one pattern: set health and full health, drain per tick and reward,
    /// mark the boss as fought, then start the drain with its first tick immediately because the
    /// delay is 0.
    /// </summary>
    public void SetHPBOSS1()    //+10$, AP 1000HP
    {
        HP = 100000;
        HPN = HP;
        PlanetMenu.APint = 1000;
        price = 10000;
        b1l = 0;
      b1.size = 0f;

        Boss1WIN.interactable = false; //Кнопка закрыта для нажатия
        timeDamage = 0.9f;
        // A second call before CancelInvoke adds a second repeat, doubling the drain.
        InvokeRepeating("PlayerDamage",0f, timeDamage);
    }
    public void SetHPBOSS2()    //+50$, AP 3000HP
    {
        HP = 150000;
        HPN = HP;
        PlanetMenu.APint = 3000;
        price = 50000;
        b2l = 0;
      b2.size = 0f;

        Boss2WIN.interactable = false; //Кнопка закрыта для нажатия
        timeDamage = 0.8f;
        InvokeRepeating("PlayerDamage",0f, timeDamage);
    }
    public void SetHPBOSS3()    //+100$ AP 7000HP
    {
        HP = 200000;
        HPN = HP;
        PlanetMenu.APint = 7000;
        price = 100000;
        b3l = 0;
      b3.size = 0f;

        Boss3WIN.interactable = false; //Кнопка закрыта для нажатия
        timeDamage = 0.7f;
        InvokeRepeating("PlayerDamage",0f, timeDamage);
    }
    public void SetHPBOSS4()    //+150$ AP 9000HP
    {
        HP = 300000;
        HPN = HP;
        PlanetMenu.APint = 9000;
        price = 150000;
        b4l = 0;
      b4.size = 0f;

        Boss4WIN.interactable = false; //Кнопка закрыта для нажатия
        timeDamage = 0.6f;
        InvokeRepeating("PlayerDamage",0f, timeDamage);
    }
    public void SetHPBOSS5()    //+200$ AP 11000HP
    {
        HP = 700000;
        HPN = HP;
        PlanetMenu.APint = 11000;
        price = 200000;
        b5l = 0;
      b5.size = 0f;

        Boss5WIN.interactable = false; //Кнопка закрыта для нажатия
        timeDamage = 0.5f;
        InvokeRepeating("PlayerDamage",0f, timeDamage);
    }
   
     public void SetHPBOSS6()    //+250$ AP 15000HP
    {
        HP = 900000;
        HPN = HP;
        PlanetMenu.APint = 15000;
        price = 250000;
        b6l = 0;
      b6.size = 0f;

        Boss6WIN.interactable = false; //Кнопка закрыта для нажатия
        timeDamage = 0.4f;
        InvokeRepeating("PlayerDamage",0f, timeDamage);
    }
    public void SetHPBOSS7()    //+270$ AP 17000HP
    {
        HP = 1100000;
        HPN = HP;
        PlanetMenu.APint = 17000;
        price = 270000;
        b7l = 0;
      b7.size = 0f;

        Boss7WIN.interactable = false; //Кнопка закрыта для нажатия
        timeDamage = 0.3f;
        InvokeRepeating("PlayerDamage",0f, timeDamage);
    }
    
    public void SetHPBOSS8()    //+300$ AP 20000HP
    {
        HP = 1700000;
        HPN = HP;
        PlanetMenu.APint = 20000;
        price = 300000;
        b8l = 0;
      b8.size = 0f;

        Boss8WIN.interactable = false; //Кнопка закрыта для нажатия
        timeDamage = 0.2f;
        InvokeRepeating("PlayerDamage",0f, timeDamage);
    }
    
    public void SetHPBOSS9()    //+350$ AP 25000HP
    {
        HP = 2500000;
        HPN = HP;
        PlanetMenu.APint = 25000;
        price = 350000;
        b9l = 0;
      b9.size = 0f;

        Boss9WIN.interactable = false; //Кнопка закрыта для нажатия
        timeDamage = 0.1f;
        InvokeRepeating("PlayerDamage",0f, timeDamage);
    }
    /// <summary>
    /// With HPN at 50000000, HpDelit becomes 0.00000002 per hit.
    /// </summary>
    public void SetHPBOSS10()    //+1000$ AP 50000HP
    {
        HP = 50000000;
        HPN = HP;
        PlanetMenu.APint = 50000;
        price = 1000000;
        b10l = 0;
      b10.size = 0f;

        Boss10WIN.interactable = false; //Кнопка закрыта для нажатия
        timeDamage = 0.1f;
        InvokeRepeating("PlayerDamage",0f, timeDamage);
    }
    

}
