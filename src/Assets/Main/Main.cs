/*
 * A static settings store backed by Unity PlayerPrefs. Awake copies each saved key into a private
 * static field and leaves the field's starting value when the key is missing. Each public static
 * property returns its field, and its setter updates the field and then writes the same key, so
 * the value survives restarts. The public fields without a matching property hold session state
 * that this class never saves. Because everything is static, all Main instances and scenes share
 * one copy, and code that runs before any Main wakes sees only the field initializers.
 */
using UnityEngine;

public class Main : MonoBehaviour 
{
	/// <summary>
	/// i and priz are public and never loaded or saved here, so they start at 0 on every run and
	/// any script can change them.
	/// </summary>
	public static int i = 0;
	/// <summary>
	/// Backing field for RateInt, stored under "rateInt", the same key Awake reads, so a saved
	/// value returns on the next launch.
	/// </summary>
	static int rateInt;
	public static int priz = 0;
	static int shareInt;
	static int scoreTime;

	/// <summary>
	/// Money has no initializer, so a new install starts at 0 until something is assigned through
	/// Money.
	/// </summary>
	static int money;
	
	/// <summary>
	/// The floats from here through frequencyBack start at 0, except deacceleration, which starts
	/// at -300 and keeps that value only while no "deacceleration" key has been saved.
	/// </summary>
	static float acceleration; 
    //ускорение машины
    static float acceleration2;
    //ускорение машины
    static float acceleration3;
    //ускорение машины
    static float deacceleration = -300f; 
	//торможение
	
	static float maxspeed; 
	//max скорость

    static float maxbackspeed;
    //max скорость

    static float brakeforce; 
	//тормозное усилие

    static float dampratio; 
    //форма susp
	static float frequency; 

    /// <summary>
    /// dampratioBack and frequencyBack are saved separately from dampratio and frequency under keys
    /// ending in "Back", so changing one pair never overwrites the other.
    /// </summary>
    static float dampratioBack;
    //форма susp
    static float frequencyBack;

    /// <summary>
    /// razdatka, zapisrecorda, stop and sound have no property and are never written to
    /// PlayerPrefs, so each launch resets them to these initializers, with sound starting true.
    /// </summary>
    public static bool razdatka = false;
    public static bool zapisrecorda = false;
    public static bool stop = false;
    /// <summary>
    /// us is both a public field and persisted through Us. Assigning the field directly changes it
    /// only for the session, and the next Awake replaces it with the stored value.
    /// </summary>
    public static int us = 0;
    public static bool sound = true;


    /// <summary>
    /// Keeps "rus" until a "language" string has been saved through Language.
    /// </summary>
    static string language = "rus";

    static int trassa;
	
	/// <summary>
	/// nt1 to nt7 are each saved under the lowercase key of the same name, "nt1" to "nt7".
	/// </summary>
	static int nt1;
    static int nt2;
    static int nt3;
    static int nt4;
    static int nt5;
    static int nt6;
    static int nt7;
	
	//гараж
    static int garagfon;
    /// <summary>
    /// The garage fields have no initializer, so every one reads 0 until its key is saved.
    /// </summary>
    static int kuzov;// 0
    static int color;// 1
    static int stoiki;// 2
    static int koleso;// 3
    static int tormoz;// 4
    static int dvs;// 5
    static int kpp;// 6
    static int vihlops;// 7
    static int zaborniks;// 8
    static int cepi;// 9
    static int instrument;// 10
    static int podiemn;// 11
    static int svarka;// 12
    /// <summary>
    /// Saved under the key "poiemnDvs", not its own name. Awake and the PodiemnDvs setter both use
    /// that spelling, so changing only one of them would lose the stored value.
    /// </summary>
    static int podiemnDvs;// 13
    static int kompressor;// 14

    // Состояния игры
    public static bool start = false,finish = false, pauza = false;
	
	/// <summary>
	/// These vectors are never saved and start as Vector2.zero each launch.
	/// </summary>
	public static Vector2 frontanchor;
	public static Vector2 backanchor;
	public static Vector2 garagplace;
	
	
	/// <summary>
	/// Each HasKey guard keeps the current field value when a key is absent, so a missing key falls
	/// back to the initializer and never to a stored zero. The reads do not depend on each other,
	/// so their order does not matter. Because the fields are static, a later Main's Awake reloads
	/// stored values over the shared fields, including the public field us.
	/// </summary>
	void Awake()
	{

		if(PlayerPrefs.HasKey("shareInt")){shareInt = PlayerPrefs.GetInt("shareInt");}
		if(PlayerPrefs.HasKey("rateInt")){rateInt = PlayerPrefs.GetInt("rateInt");}


		if(PlayerPrefs.HasKey("scoreTime")){scoreTime = PlayerPrefs.GetInt("scoreTime");}	
		if(PlayerPrefs.HasKey("money")){money = PlayerPrefs.GetInt("money");}	
		// Float settings are read with GetFloat, matching SetFloat in their setters. Reading a key
		// with a different type than it was written with would not return the saved number.
		if(PlayerPrefs.HasKey("acceleration")){acceleration = PlayerPrefs.GetFloat("acceleration");}
        if (PlayerPrefs.HasKey("acceleration2")) { acceleration2 = PlayerPrefs.GetFloat("acceleration2"); }
        if (PlayerPrefs.HasKey("acceleration3")) { acceleration3 = PlayerPrefs.GetFloat("acceleration3"); }
        // Overwrites the -300 default only after Deacceleration has been assigned at least once.
        if (PlayerPrefs.HasKey("deacceleration")){deacceleration = PlayerPrefs.GetFloat("deacceleration");}		
		if(PlayerPrefs.HasKey("maxspeed")){maxspeed = PlayerPrefs.GetFloat("maxspeed");}
        if (PlayerPrefs.HasKey("maxbackspeed")) { maxbackspeed = PlayerPrefs.GetFloat("maxbackspeed"); }
        if (PlayerPrefs.HasKey("brakeforce")){brakeforce = PlayerPrefs.GetFloat("brakeforce");}
		if(PlayerPrefs.HasKey("dampratio")){dampratio = PlayerPrefs.GetFloat("dampratio");}
		if(PlayerPrefs.HasKey("frequency")) {frequency = PlayerPrefs.GetFloat("frequency");}

        if (PlayerPrefs.HasKey("dampratioBack")) { dampratioBack = PlayerPrefs.GetFloat("dampratioBack"); }
        if (PlayerPrefs.HasKey("frequencyBack")) { frequencyBack = PlayerPrefs.GetFloat("frequencyBack"); }

        if (PlayerPrefs.HasKey("garagfon")){garagfon = PlayerPrefs.GetInt("garagfon");}
		if(PlayerPrefs.HasKey("color")){color = PlayerPrefs.GetInt("color");}
		if(PlayerPrefs.HasKey("kuzov")){kuzov = PlayerPrefs.GetInt("kuzov");}		
		if(PlayerPrefs.HasKey("stoiki")){stoiki = PlayerPrefs.GetInt("stoiki");}				
		if(PlayerPrefs.HasKey("koleso")){koleso = PlayerPrefs.GetInt("koleso");}
		if(PlayerPrefs.HasKey("tormoz")){tormoz = PlayerPrefs.GetInt("tormoz");}
		if(PlayerPrefs.HasKey("dvs")){dvs = PlayerPrefs.GetInt("dvs");}
		if(PlayerPrefs.HasKey("kpp")){kpp = PlayerPrefs.GetInt("kpp");}
		if(PlayerPrefs.HasKey("vihlops")){vihlops = PlayerPrefs.GetInt("vihlops");}
		if(PlayerPrefs.HasKey("zaborniks")){zaborniks = PlayerPrefs.GetInt("zaborniks");}
		if(PlayerPrefs.HasKey("cepi")){cepi = PlayerPrefs.GetInt("cepi");}
		if(PlayerPrefs.HasKey("instrument")){instrument = PlayerPrefs.GetInt("instrument");}
		if(PlayerPrefs.HasKey("podiemn")){podiemn = PlayerPrefs.GetInt("podiemn");}
		if(PlayerPrefs.HasKey("svarka")){svarka = PlayerPrefs.GetInt("svarka");}
		// Reads the "poiemnDvs" key that PodiemnDvs writes.
		if(PlayerPrefs.HasKey("poiemnDvs")){podiemnDvs = PlayerPrefs.GetInt("poiemnDvs");}
		if(PlayerPrefs.HasKey("kompressor")){kompressor = PlayerPrefs.GetInt("kompressor");}
		if(PlayerPrefs.HasKey("trassa")){trassa = PlayerPrefs.GetInt("trassa");}

		if(PlayerPrefs.HasKey("nt1")){nt1 = PlayerPrefs.GetInt("nt1");}
		if(PlayerPrefs.HasKey("nt2")){nt2 = PlayerPrefs.GetInt("nt2");}
		if(PlayerPrefs.HasKey("nt3")){nt3 = PlayerPrefs.GetInt("nt3");}
		if(PlayerPrefs.HasKey("nt4")){nt4 = PlayerPrefs.GetInt("nt4");}
		if(PlayerPrefs.HasKey("nt5")){nt5 = PlayerPrefs.GetInt("nt5");}
		if(PlayerPrefs.HasKey("nt6")){nt6 = PlayerPrefs.GetInt("nt6");}
		if(PlayerPrefs.HasKey("nt7")){nt7 = PlayerPrefs.GetInt("nt7");}

        
        if (PlayerPrefs.HasKey("us")) { us = PlayerPrefs.GetInt("us"); }
        // Language is the only setting stored as a string.
        if (PlayerPrefs.HasKey("language")) { language = PlayerPrefs.GetString("language"); }

    }
	
	/// <summary>
	/// Every persisted property follows this shape. The setter assigns the field and then writes
	/// the key with the new value. The getter returns only the field, so a PlayerPrefs change made
	/// elsewhere is not seen until the next Awake.
	/// </summary>
	public static int ShareInt
    {
    	set
    	{
    		shareInt = value;
    		PlayerPrefs.SetInt("shareInt", shareInt);
    	}
    	
	    get
	    {
	    	return shareInt;
	    }
    }
	
	public static int RateInt
    {
    	set
    	{
    		rateInt = value;
    		PlayerPrefs.SetInt("rateInt", rateInt);
    	}
    	
	    get
	    {
	    	return rateInt;
	    }
    }
	
	public static int ScoreTime
    {
    	set
    	{
    		scoreTime = value;
    		PlayerPrefs.SetInt("scoreTime", scoreTime);
    	}
    	
	    get
	    {
	    	return scoreTime;
	    }
    }
	
	/// <summary>
	/// The setter stores any value, negative included. For example, with 300 held, Money = Money -
	/// 500 leaves -200 in both the field and the "money" key.
	/// </summary>
	public static int Money
    {
    	set
    	{
            money = value;
    		PlayerPrefs.SetInt("money", money);
    	}
    	
	    get
	    {
            return money;
        }
    }
	
	/// <summary>
	/// Setting it writes through SetFloat right away, so the new value is also what Awake loads on
	/// the next launch.
	/// </summary>
	public static float Acceleration
    {
    	set
    	{
    		acceleration = value;
    		PlayerPrefs.SetFloat("acceleration", acceleration);
    	}
    	
	    get
	    {
	    	return acceleration;
	    }
    }

    public static float Acceleration2
    {
        set
        {
            acceleration2 = value;
            PlayerPrefs.SetFloat("acceleration2", acceleration2);
        }

        get
        {
            return acceleration2;
        }
    }

    public static float Acceleration3
    {
        set
        {
            acceleration3 = value;
            PlayerPrefs.SetFloat("acceleration3", acceleration3);
        }

        get
        {
            return acceleration3;
        }
    }

    /// <summary>
    /// Once assigned, the stored value replaces the -300 initializer on every later launch.
    /// </summary>
    public static float Deacceleration
    {
    	set
    	{
    		deacceleration = value;
    		PlayerPrefs.SetFloat("deacceleration", deacceleration);
    	}
    	
	    get
	    {
	    	return deacceleration;
	    }
    }
	
	public static float Maxspeed
    {
    	set
    	{
    		maxspeed = value;
    		PlayerPrefs.SetFloat("maxspeed", maxspeed);
    	}
    	
	    get
	    {
	    	return maxspeed;
	    }
    }

    public static float Maxbackspeed
    {
        set
        {
            maxbackspeed = value;
            PlayerPrefs.SetFloat("maxbackspeed", maxbackspeed);
        }

        get
        {
            return maxbackspeed;
        }
    }

    public static float Brakeforce
    {
    	set
    	{
    		brakeforce = value;
    		PlayerPrefs.SetFloat("brakeforce", brakeforce);
    	}
    	
	    get
	    {
	    	return brakeforce;
	    }
    }
	
	public static float Dampratio
    {
    	set
    	{
    		dampratio = value;
    		PlayerPrefs.SetFloat("dampratio", dampratio);
    	}
    	
	    get
	    {
	    	return dampratio;
	    }
    }
	
	public static float Frequency
    {
    	set
    	{
    		frequency = value;
    		PlayerPrefs.SetFloat("frequency", frequency);
    	}
    	
	    get
	    {
	    	return frequency;
	    }
    }

    public static float DampratioBack
    {
        set
        {
            dampratioBack = value;
            PlayerPrefs.SetFloat("dampratioBack", dampratioBack);
        }

        get
        {
            return dampratioBack;
        }
    }

    public static float FrequencyBack
    {
        set
        {
            frequencyBack = value;
            PlayerPrefs.SetFloat("frequencyBack", frequencyBack);
        }

        get
        {
            return frequencyBack;
        }
    }

    /// <summary>
    /// The garage properties below each pair their field with a key of the same lowercase name,
    /// except PodiemnDvs.
    /// </summary>
    public static int Garagfon
    {
    	set
    	{
    		garagfon = value;    		
    		PlayerPrefs.SetInt("garagfon", garagfon);
    	}
    	
	    get
	    {
	    	return garagfon;
	    }
    }
	public static int Kuzov
    {
    	set
    	{
    		kuzov = value;   		
    		PlayerPrefs.SetInt("kuzov", kuzov);
    	}
    	
	    get
	    {
	    	return kuzov;
	    }
    }
	
	public static int Color
    {
    	set
    	{
    		color = value;    		
    		PlayerPrefs.SetInt("color", color);
    	}
    	
	    get
	    {
	    	return color;
	    }
    }
	
	public static int Stoiki
    {
    	set
    	{
    		stoiki = value;    		
    		PlayerPrefs.SetInt("stoiki", stoiki);
    	}
    	
	    get
	    {
	    	return stoiki;
	    }
    }
	
	public static int Koleso
    {
    	set
    	{
    		koleso = value;    		
    		PlayerPrefs.SetInt("koleso", koleso);
    	}
    	
	    get
	    {
	    	return koleso;
	    }
    }
	
	public static int Tormoz
    {
    	set
    	{
    		tormoz = value;    		
    		PlayerPrefs.SetInt("tormoz", tormoz);
    	}
    	
	    get
	    {
	    	return tormoz;
	    }
    }
	
	public static int Dvs
    {
    	set
    	{
    		dvs = value;    		
    		PlayerPrefs.SetInt("dvs", dvs);
    	}
    	
	    get
	    {
	    	return dvs;
	    }
    }
	
	public static int Kpp
    {
    	set
    	{
    		kpp = value;    		
    		PlayerPrefs.SetInt("kpp", kpp);
    	}
    	
	    get
	    {
	    	return kpp;
	    }
    }
	
	public static int Vihlops
    {
    	set
    	{
    		vihlops = value;    		
    		PlayerPrefs.SetInt("vihlops", vihlops);
    	}
    	
	    get
	    {
	    	return vihlops;
	    }
    }
	
	public static int Zaborniks
    {
    	set
    	{
    		zaborniks = value;    		
    		PlayerPrefs.SetInt("zaborniks", zaborniks);
    	}
    	
	    get
	    {
	    	return zaborniks;
	    }
    }
	
	public static int Cepi
    {
    	set
    	{
    		cepi = value;    		
    		PlayerPrefs.SetInt("cepi", cepi);
    	}
    	
	    get
	    {
	    	return cepi;
	    }
    }
	
	public static int Instrument
    {
    	set
    	{
    		instrument = value;    		
    		PlayerPrefs.SetInt("instrument", instrument);
    	}
    	
	    get
	    {
	    	return instrument;
	    }
    }
	
	public static int Podiemn
    {
    	set
    	{
    		podiemn = value;    		
    		PlayerPrefs.SetInt("podiemn", podiemn);
    	}
    	
	    get
	    {
	    	return podiemn;
	    }
    }
	
	public static int Svarka
    {
    	set
    	{
    		svarka = value;    		
    		PlayerPrefs.SetInt("svarka", svarka);
    	}
    	
	    get
	    {
	    	return svarka;
	    }
    }
	
	public static int PodiemnDvs
    {
    	set
    	{
    		podiemnDvs = value;    		
    		// Must match the "poiemnDvs" string in Awake, or the saved value would not load back.
    		PlayerPrefs.SetInt("poiemnDvs", podiemnDvs);
    	}
    	
	    get
	    {
	    	return podiemnDvs;
	    }
    }
	
	public static int Kompressor
    {
    	set
    	{
    		kompressor = value;    		
    		PlayerPrefs.SetInt("kompressor", kompressor);
    	}
    	
	    get
	    {
	    	return kompressor;
	    }
    }
	
	/// <summary>
	/// Stored under "trassa". Reading Trassa before any Main has woken returns 0, not the saved
	/// value.
	/// </summary>
	public static int Trassa
    {
    	set
    	{
    		trassa = value;    		
    		PlayerPrefs.SetInt("trassa", trassa);
    	}
    	
	    get
	    {
	    	return trassa;
	    }
    }
	
	/// <summary>
	/// NT1 to NT7 save immediately on each assignment, so setting several of them writes one key
	/// per call.
	/// </summary>
	public static int NT1
    {
    	set
    	{
    		nt1 = value;
    		PlayerPrefs.SetInt("nt1", nt1);
    	}
    	
	    get
	    {
	    	return nt1;
	    }
    }
	
	public static int NT2
    {
    	set
    	{
    		nt2 = value;
    		PlayerPrefs.SetInt("nt2", nt2);
    	}
    	
	    get
	    {
	    	return nt2;
	    }
    }
	
	public static int NT3
    {
    	set
    	{
    		nt3 = value;
    		PlayerPrefs.SetInt("nt3", nt3);
    	}
    	
	    get
	    {
	    	return nt3;
	    }
    }
	
	public static int NT4
    {
    	set
    	{
    		nt4 = value;
    		PlayerPrefs.SetInt("nt4", nt4);
    	}
    	
	    get
	    {
	    	return nt4;
	    }
    }
	
	public static int NT5
    {
    	set
    	{
    		nt5 = value;
    		PlayerPrefs.SetInt("nt5", nt5);
    	}
    	
	    get
	    {
	    	return nt5;
	    }
    }
	
	public static int NT6
    {
    	set
    	{
    		nt6 = value;
    		PlayerPrefs.SetInt("nt6", nt6);
    	}
    	
	    get
	    {
	    	return nt6;
	    }
    }
	
	public static int NT7
    {
    	set
    	{
    		nt7 = value;
    		PlayerPrefs.SetInt("nt7", nt7);
    	}
    	
	    get
	    {
	    	return nt7;
	    }
    }

    /// <summary>
    /// Use this property rather than the field us when the value must persist.
    /// </summary>
    public static int Us
    {
        set
        {
            us = value;
            PlayerPrefs.SetInt("us", us);
        }

        get
        {
            return us;
        }
    }

    /// <summary>
    /// The setter writes with SetString, and Awake reads the same key back with GetString.
    /// </summary>
    public static string Language
    {
        set
        {
            language = value;
            PlayerPrefs.SetString("language", language);
        }

        get
        {
            return language;
        }
    }

}
