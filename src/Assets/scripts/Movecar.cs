/*
 * Drives one car game scene from a single MonoBehaviour that sits on the camera object.
 * FixedUpdate turns the gas, brake and reverse flags into the rear WheelJoint2D motor speed,
 * copies it to the front wheel, counts distance, turns a speed needle and makes the camera follow
 * the car. UI callbacks move the player between the garage (VGARAGE) and a track (Gotrassa). They
 * also run a two-step shop: each *Predv method puts a price into the shared field i and shows a
 * confirm panel, and the matching *Change method subtracts i and raises a level stored in the
 * static Main class. Upgrade levels, money, flags and tuning values all live in Main. ManagerObj
 * reads them and rewrites every level label, shop button, localized text and visible car part, so
 * most callbacks end by calling it.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Holds inspector references to every garage, car-part and UI object it switches. Each numbered
/// group (kuzov1–7, koleso1p–7p and so on) is a set in which ManagerObj keeps one member active for
/// the level stored in Main, so adding a level means adding an object here and a case in
/// ManagerObj.
/// </summary>
public class Movecar : MonoBehaviour
{


    [Header("параметры для движения камеры")]
    public float dampTime;
    /// <summary>
    /// Transform the camera follows. Start points it at the car, and FixedUpdate skips the follow
    /// step while it is null or destroyed, because Unity's bool test on a Transform is false for
    /// both.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Running velocity that SmoothDamp reads and updates by ref. It has to survive between
    /// FixedUpdate calls, so it is a field and not a local; resetting it to zero would make the
    /// next camera move start from rest.
    /// </summary>
    Vector3 velocity = Vector3.zero;
    /// <summary>
    /// Multiplier on the slope term in the motor formulas. At 1 the term equals the tilt in radians
    /// times 80, for example 10 degrees gives about 13.96 motor-speed units per second.
    /// </summary>
    float gravity = 1f;

    [Header("игровые объекты машина и гараж")]
    public GameObject NT1;
    public GameObject NT2;
    public GameObject NT3;
    public GameObject NT4;
    public GameObject NT5;
    public GameObject NT6;
    public GameObject NT7;
    /// <summary>
    /// Car must carry at least two WheelJoint2D components and at least two AudioSources, because
    /// Start and FixedUpdate index both arrays at 0 and 1 without checking their length.
    /// </summary>
    public GameObject Car;
    /// <summary>
    /// The garage object must carry at least one AudioSource; Gotrassa plays the first one when a
    /// run starts.
    /// </summary>
    public GameObject garage;
    /// <summary>
    /// garagefon1–garagefon6 are the garage backgrounds; ManagerObj keeps exactly one active,
    /// chosen by Main.Garagfon.
    /// </summary>
    public GameObject garagefon1;
    public GameObject garagefon2;
    public GameObject garagefon3;
    public GameObject garagefon4;
    public GameObject garagefon5;
    public GameObject garagefon6;
    /// <summary>
    /// podiemnik and domkrat are the lift and jack that ManagerObj shows according to Main.Podiemn
    /// and Main.Instrument. podiemnik1 and domkrat1 are separate animated objects: VGARAGE switches
    /// them on and raises them, Gotrassa lowers them, and Acceler hides them.
    /// </summary>
    public GameObject podiemnik;
    public GameObject domkrat;
    public GameObject domkrat1;
    public GameObject podiemnik1;
    public GameObject instr;
    public GameObject svarka;
    public GameObject podiemnDvs;
    public GameObject kompressor;
    /// <summary>
    /// Filled in Start from the car. Index 0 is the source whose pitch follows the rear motor
    /// speed, and index 1 starts and pauses together with it.
    /// </summary>
    public AudioSource[] carSound;
    /// <summary>
    /// Filled in Start from the garage object; only index 0 is used, as the start cue in Gotrassa.
    /// </summary>
    public AudioSource[] carSound2;
    /// <summary>
    /// kuzov1–kuzov7 correspond to Main.Kuzov 0–6, and ManagerObj leaves exactly one of them active
    /// for those values.
    /// </summary>
    public GameObject kuzov1;
    public GameObject kuzov2;
    public GameObject kuzov3;
    public GameObject kuzov4;
    public GameObject kuzov5;
    public GameObject kuzov6;
    public GameObject kuzov7;
    /// <summary>
    /// Colour overlays named colorNkM, where N is Main.Color 1–4 and M the body they fit. The
    /// bodies for Kuzov 4 and Kuzov 5 share the k5 set, and the first body has no overlays at all.
    /// </summary>
    public GameObject color1k2;
    public GameObject color1k3;
    public GameObject color1k4;
    public GameObject color1k5;
    public GameObject color1k7;
    public GameObject color2k2;
    public GameObject color2k3;
    public GameObject color2k4;
    public GameObject color2k5;
    public GameObject color2k7;
    public GameObject color3k2;
    public GameObject color3k3;
    public GameObject color3k4;
    public GameObject color3k5;
    public GameObject color3k7;
    public GameObject color4k2;
    public GameObject color4k3;
    public GameObject color4k4;
    public GameObject color4k5;
    public GameObject color4k7;
    /// <summary>
    /// stojkaP and stojkaZ objects are switched as pairs by Main.Stoiki: level N shows pair N+1,
    /// for levels 0–4.
    /// </summary>
    public GameObject stojkaP1;
    public GameObject stojkaP2;
    public GameObject stojkaP3;
    public GameObject stojkaP4;
    public GameObject stojkaP5;
    public GameObject stojkaZ1;
    public GameObject stojkaZ2;
    public GameObject stojkaZ3;
    public GameObject stojkaZ4;
    public GameObject stojkaZ5;
    /// <summary>
    /// koleso p and z objects are switched as pairs by Main.Koleso: level N shows pair N+1, for
    /// levels 0–6.
    /// </summary>
    public GameObject koleso1p;
    public GameObject koleso2p;
    public GameObject koleso3p;
    public GameObject koleso4p;
    public GameObject koleso5p;
    public GameObject koleso6p;
    public GameObject koleso7p;
    public GameObject koleso1z;
    public GameObject koleso2z;
    public GameObject koleso3z;
    public GameObject koleso4z;
    public GameObject koleso5z;
    public GameObject koleso6z;
    public GameObject koleso7z;
    /// <summary>
    /// Brake disc pairs for Main.Tormoz 0–2, switched the same way as the wheel pairs.
    /// </summary>
    public GameObject tormozdiskP1;
    public GameObject tormozdiskP2;
    public GameObject tormozdiskP3;
    public GameObject tormozdiskZ1;
    public GameObject tormozdiskZ2;
    public GameObject tormozdiskZ3;
    /// <summary>
    /// dvs1–dvs4 follow Main.Dvs 0–3; only one is active after ManagerObj runs with a value in that
    /// range.
    /// </summary>
    public GameObject dvs1;
    public GameObject dvs2;
    public GameObject dvs3;
    public GameObject dvs4;
    /// <summary>
    /// kpp1–kpp3 follow Main.Kpp 0–2.
    /// </summary>
    public GameObject kpp1;
    public GameObject kpp2;
    public GameObject kpp3;
    /// <summary>
    /// vihlop1–vihlop5 follow Main.Vihlops 0–4.
    /// </summary>
    public GameObject vihlop1;
    public GameObject vihlop2;
    public GameObject vihlop3;
    public GameObject vihlop4;
    public GameObject vihlop5;
    /// <summary>
    /// zabornik1–zabornik5 follow Main.Zaborniks 1–5; at level 0 ManagerObj leaves all five in
    /// whatever state the scene gave them.
    /// </summary>
    public GameObject zabornik1;
    public GameObject zabornik2;
    public GameObject zabornik3;
    public GameObject zabornik4;
    public GameObject zabornik5;
    /// <summary>
    /// Fourteen chain objects that are all switched together: on in UstanovitCepi when chains are
    /// owned, off in SnyatCepi.
    /// </summary>
    public GameObject cepiP1;
    public GameObject cepiP2;
    public GameObject cepiP3;
    public GameObject cepiP4;
    public GameObject cepiP5;
    public GameObject cepiP6;
    public GameObject cepiP7;
    public GameObject cepiZ1;
    public GameObject cepiZ2;
    public GameObject cepiZ3;
    public GameObject cepiZ4;
    public GameObject cepiZ5;
    public GameObject cepiZ6;
    public GameObject cepiZ7;

    [Header("вилджоины")]
    WheelJoint2D[] wheelJoints;
    /// <summary>
    /// JointMotor2D and JointSuspension2D are structs, so this field and the three below hold
    /// copies of the joint settings. Changing them does nothing until FixedUpdate assigns them back
    /// to wheelJoints.
    /// </summary>
    JointMotor2D frontWheel;
    JointMotor2D backWheel;
    JointSuspension2D frontSuspension;
    JointSuspension2D backSuspension;

    [Header("параметры автомобиля")]
    public int curcolor;
    /// <summary>
    /// Odometer in game metres. Each FixedUpdate adds the absolute horizontal move times 6 / 1.33,
    /// and no method in this class resets it.
    /// </summary>
    public float meters;
    /// <summary>
    /// Copied from Main.Maxspeed on every FixedUpdate and used as the lower bound of the rear motor
    /// speed clamp, so a value set here in the inspector is overwritten on the next physics step.
    /// </summary>
    public float maxSpeed;
    /// <summary>
    /// Copied from Main.Maxbackspeed each FixedUpdate; it is the upper bound of the rear motor
    /// speed clamp while accelerating, coasting on the positive side and braking.
    /// </summary>
    float maxBackSpeed;
    /// <summary>
    /// Sum of Main.Acceleration, Acceleration2 and Acceleration3, negated while r is set. It is
    /// recomputed every FixedUpdate, so editing it directly has no lasting effect.
    /// </summary>
    public float acceleration;
    /// <summary>
    /// Copied from Main.Deacceleration each step and used only while neither gas nor brake is held.
    /// </summary>
    float deacceleration;
    /// <summary>
    /// Motor speed change per second while braking or while stop is set. For example 1000 with a
    /// 0.02 s step moves the speed 20 units toward zero.
    /// </summary>
    public float brakeForce;
    /// <summary>
    /// The car's z rotation mapped from 0..360 into -180..180, for example 350 becomes -10. This
    /// keeps a slight tilt to either side a small number in the slope formulas.
    /// </summary>
    public float angleCar;
    /// <summary>
    /// Mirror of Main.stop refreshed each step; while true FixedUpdate only brakes toward zero,
    /// whatever the buttons say.
    /// </summary>
    public bool stop;
    /// <summary>
    /// Last car position the odometer measured from. Only its x is updated, so vertical travel
    /// never counts as distance.
    /// </summary>
    public Vector3 curpos;
    /// <summary>
    /// Spawn point used by VGARAGE for the car and by Start as the odometer's starting point.
    /// </summary>
    Vector3 startpos = new Vector3(0.05f, 1, 0);
    public float masscar;
    /// <summary>
    /// Price of the upgrade shown in the last confirm panel. A *Predv method sets it and the
    /// matching *Change method subtracts it, so they have to run in that order with no other
    /// preview in between.
    /// </summary>
    public int i;
    /// <summary>
    /// Set to 1 to ask FixedUpdate to start the engine sounds after a delay; FixedUpdate clears it
    /// once they play.
    /// </summary>
    public int l;
    /// <summary>
    /// Number of FixedUpdate steps counted while l is 1; only VGARAGE sets it back to zero.
    /// </summary>
    public int s;

    /// <summary>
    /// True after UstanovitCepi and false after SnyatCepi. VGARAGE checks it so the Maxspeed change
    /// made for the chains is undone before the garage is shown.
    /// </summary>
    public bool CepiBool;

    [Header("кнопки")]
    public GameObject LanguageButton;
    public Text LanguageText;
    public Text PT1Text;
    public Text PT2Text;
    public Text PT3Text;
    public Text PT4Text;
    public Text PT5Text;
    public Text PT6Text;
    public Text PT7Text;
    public Text MoreGamesButton;
    public Text DeleteStickingButton;
    public Text StartTextButton;
    public Text StartTextButton2;
    public Text MenuTextButton;
    public Text CepiTextObButton;
    public Text CepiTextObButton2;
    public Text CepiTextObPanel;
    public Text KontrTochTextObButton;
    public Text KontrTochTextObButton2;
    public Text KontrTochTextObPanel;
    public Text UpgrTextObButton;
    public Text UpgrTextObButton2;
    public Text UpgrTextObPanel;
    public Text ProcheeTextObButton;
    public Text ProcheeTextObButton2;
    public Text ProcheeTextObPanel;
    public Text WDTextObButton;
    public Text WDTextObButton2;
    public Text WDTextObPanel;
    public GameObject SoundOnButton;
    public GameObject SoundOfButton;
    public GameObject ButtonvGarage;
    public GameObject RKRamka;
    public GameObject GazButton;
    public GameObject TormozButton;
    public GameObject RButton;
    public GameObject DERButton;
    public GameObject VgarageButton;
    public GameObject ShowPanelTrassaButton;
    public GameObject PanelVTrassa1;
    public GameObject PanelVTrassa2;
    public GameObject PanelVTrassa3;
    public GameObject PanelVTrassa4;
    public GameObject PanelVTrassa5;
    public GameObject PanelVTrassa6;
    public GameObject PanelVTrassa7;
    /// <summary>
    /// Reverse flag set by R and cleared by DeR; its only effect is to flip the sign of
    /// acceleration in FixedUpdate.
    /// </summary>
    public bool r;
    /// <summary>
    /// Shown by FixedUpdate while chains are owned and the needle speed is above 5.
    /// </summary>
    public GameObject CepiStopButton;
    public GameObject CepiButton;
    public GameObject CloseCepiButton;
    /// <summary>
    /// WD2 and WD4 show which drive mode is active; FixedUpdate switches them from Main.razdatka
    /// every step.
    /// </summary>
    public GameObject WD2;
    public GameObject WD4;
    /// <summary>
    /// Shown instead of nothing when the needle speed is above 5: WD2stop in rear drive and WD4stop
    /// in four-wheel drive.
    /// </summary>
    public GameObject WD2stop;
    public GameObject WD4stop;

    [Header("прочие параметры и объекты")]
    public GameObject PanelSpravka;
    public GameObject PSpravka1;
    public GameObject PSpravka2;
    public GameObject PSpravka3;
    public GameObject PSpravka4;
    public GameObject PSpravka5;

    public GameObject PanelMoney;
    public Text MoneyText;
    public GameObject PanelTextostkm;


    public GameObject PanelChekIn;
    public GameObject PanelChekIn2;
    public GameObject PanelChekIn3;
    public GameObject PanelVibortrass;
    public GameObject PanelVGarag;
    public GameObject FinishTable;
    /// <summary>
    /// Whole metres, truncated from meters each step, for example 12.9 becomes 12.
    /// </summary>
    public int metrint;

    /// <summary>
    /// Needle value: absolute rear motor speed divided by 13.3. A motor speed of -665 gives 50.
    /// </summary>
    public float speed;
    /// <summary>
    /// Needle transform whose z rotation FixedUpdate sets from speed.
    /// </summary>
    public GameObject strelka;

    /// <summary>
    /// Held-button flags set by Acceler/Deacceler and Braker/DeBraker. If both are set, braking
    /// wins, because FixedUpdate tests the brake first.
    /// </summary>
    public bool accelclickedIs;
    public bool brakeclickedIs;
    /// <summary>
    /// While true, FixedUpdate holds the rear motor at zero (unless stop is set) and ManagerObj
    /// refreshes the shop buttons. While false, ManagerObj leaves the shop buttons as they are.
    /// </summary>
    public bool inGarage;

    [Header("трассы")]
    public GameObject trassaprefab1;
    public GameObject trassaprefab2;
    public GameObject trassaprefab3;
    public GameObject trassaprefab4;
    public GameObject trassaprefab5;
    public GameObject trassaprefab6;
    public GameObject trassaprefab7;

    [Header("магазин")]
    public GameObject PanelMagazin;
    public GameObject PanelINSTRUMENTI;
    public GameObject ShowInstrumentiButton;
    public GameObject ShowColorButton;
    public GameObject BuyInstrButtn;
    public GameObject BuyPodiemnikButtn;
    public GameObject BuySvarkaButtn;
    public GameObject BuyPodiemnDvsButtn;
    public GameObject BuyKompressorButtn;
    /// <summary>
    /// Confirm panels for the five garage tools; each *Predv method opens its panel and the
    /// matching Change or Otmena method closes it.
    /// </summary>
    public GameObject PanelInstrPodtv;
    public GameObject PanelPodiemnPodtv;
    public GameObject PanelSvarkaPodtv;
    public GameObject PanelPodiemnDvsPodtv;
    public GameObject PanelKompresPodtv;
    /// <summary>
    /// Confirm buttons are shown by the *Predv methods only when Main.Money covers i and every
    /// prerequisite is met; the *Change methods do not check the money again.
    /// </summary>
    public GameObject ButtonInstrPodtv;
    public GameObject ButtonPodiemnPodtv;
    public GameObject ButtonSvarkaPodtv;
    public GameObject ButtonPodiemnDvsPodtv;
    public GameObject ButtonKompresPodtv;
    public Text InstrText;
    public Text PodiemnText;
    public Text SvarkaText;
    public Text PodiemnDvsText;
    public Text KompressorText;

    public GameObject PanelPOKRASKA;
    public GameObject BuyKuzovButton;
    public GameObject BuyColor1Button;
    public GameObject BuyColor2Button;
    public GameObject BuyColor3Button;
    public GameObject BuyColor4Button;
    public GameObject BuyStojkaButton;
    public GameObject BuyKolesoButton;
    public GameObject BuyTormozButton;
    public GameObject BuyDVSButton;
    public GameObject BuyKPPButton;
    public GameObject BuyVihlopButton;
    public GameObject BuyZabornikButton;
    public GameObject BuyCepiButton;
    /// <summary>
    /// Confirm panels for the car parts, paired with the ButtonPodtv buttons and the Text fields
    /// below in the same order.
    /// </summary>
    public GameObject PanelPodtvColor;
    public GameObject PanelPodtvKuzov;
    public GameObject PanelPodtvStoika;
    public GameObject PanelPodtvKoleso;
    public GameObject PanelPodtvTormoz;
    public GameObject PanelPodtvDvs;
    public GameObject PanelPodtvKpp;
    public GameObject PanelPodtvVihlop;
    public GameObject PanelPodtvZabornik;
    public GameObject PanelPodtvCepi;
    public GameObject ButtonPodtvColor;
    public GameObject ButtonPodtvKuzov;
    public GameObject ButtonPodtvStoika;
    public GameObject ButtonPodtvKoleso;
    public GameObject ButtonPodtvTormoz;
    public GameObject ButtonPodtvDvs;
    public GameObject ButtonPodtvKpp;
    public GameObject ButtonPodtvVihlop;
    public GameObject ButtonPodtvZabornik;
    public GameObject ButtonPodtvCepi;
    public Text Colortext;
    public Text Kuzovtext;
    public Text Stoikatext;
    public Text Kolesotext;
    public Text Tormoztext;
    public Text DvsText;
    public Text KppText;
    public Text VihlopText;
    public Text ZabornikText;
    public Text CepiText;
    /// <summary>
    /// Level labels that ManagerObj fills with the stored level plus one.
    /// </summary>
    public Text UrKuz;
    public Text UrAmort;
    public Text UrKol;
    public Text UrTorm;
    public Text UrDvs;
    public Text UrKpp;
    public Text UrGlush;
    public Text UrZabr;

    public void Awake()
    {
        // Runs before any Start, so the garage object is active by the time Start calls VGARAGE
        // and reads the garage's AudioSources.
        garage.SetActive(true);
    }
    void Start()
    {
        // Puts the scene into the garage state first. This positions the car at startpos before
        // the odometer is set from the same point.
        VGARAGE();
        PanelVibortrass.SetActive(false);
        PanelINSTRUMENTI.SetActive(false);
        r = false;
        // FixedUpdate writes to both joints and both audio sources on every step, so these lookups
        // must succeed here.
        wheelJoints = Car.GetComponents<WheelJoint2D>();
        // These struct copies are the working values that FixedUpdate edits and writes back to the
        // joints on every step.
        backWheel = wheelJoints[1].motor;
        frontWheel = wheelJoints[0].motor;
        backSuspension = wheelJoints[1].suspension;
        frontSuspension = wheelJoints[0].suspension;
        // Starting the odometer at the spawn point keeps the first FixedUpdate from counting the
        // distance from the world origin to the car.
        curpos = startpos;
        target = Car.transform;
        carSound = Car.GetComponents<AudioSource>();
        carSound2 = garage.GetComponents<AudioSource>();
        ManagerObj();
    }

    /// <summary>
    /// Starts a run on the given track: it resets the run flags in Main, swaps the garage UI for
    /// the driving controls, activates the track object and counts the start in the track's NT
    /// counter. It does not move the car, which VGARAGE has already placed at startpos.
    /// </summary>
    public void Gotrassa(int trassa)
    {
        ManagerObj();
     // The garage source is the start cue. The engine sounds in carSound are started later by
     // FixedUpdate through l and s.
     if (Main.sound)
        {
            carSound2[0].Play();
        }

        // l = 1 asks FixedUpdate to start the engine sounds once s passes 50. s was zeroed by
        // VGARAGE, so with a 0.02 s fixed step they begin about a second into the run.
        l = 1;
        // Lowers the lift and jack animations that VGARAGE raised.
        podiemnik1.GetComponent<Animator>().SetBool("up", false);
        domkrat1.GetComponent<Animator>().SetBool("up", false);
        // Clearing finish, pauza and stop lets FixedUpdate drive the motor from the gas and brake
        // flags again.
        Main.finish = false;
        Main.pauza = false;
        Main.stop = false;
        PanelMagazin.SetActive(false);
        ClosePanelInstr();
        ClosePanelPokraska();
        VgarageButton.SetActive(true);
        GazButton.SetActive(true);
        RKRamka.SetActive(true);
        RButton.SetActive(true);
        DERButton.SetActive(false);
        TormozButton.SetActive(true);
        CloseVTrassa();
        ShowPanelTrassaButton.SetActive(false);
        // inGarage is cleared before the ManagerObj calls made inside ClosePanelInstr,
        // ClosePanelPokraska and CloseVTrassa, so those calls leave the shop buttons untouched and
        // FixedUpdate stops holding the motor at zero.
        inGarage = false;
        // Offers the fit-chains button only when chains are owned. The remove button starts hidden
        // because VGARAGE takes fitted chains off before every run.
        if (Main.Cepi > 0)
        {
            CepiButton.SetActive(true);
            CloseCepiButton.SetActive(false);
        }
        else
        {
            CepiButton.SetActive(false);
            CloseCepiButton.SetActive(false);
        }
        // The NT counter is raised after every ManagerObj call in this method, so the track's NT
        // object appears at the next ManagerObj call. A trassa value outside 1–7 activates no
        // track, although the driving controls above have already been shown.
        switch (trassa)
        {
            case 1:
                trassaprefab1.SetActive(true);
                Main.Trassa = trassa;
                Main.NT1++;
                PanelVibortrass.SetActive(false);
                break;
            case 2:
                trassaprefab2.SetActive(true);
                Main.Trassa = trassa;
                Main.NT2++;
                PanelVibortrass.SetActive(false);
                break;
            case 3:
                trassaprefab3.SetActive(true);
                Main.Trassa = trassa;
                Main.NT3++;
                PanelVibortrass.SetActive(false);
                break;
            case 4:
                trassaprefab4.SetActive(true);
                Main.Trassa = trassa;
                Main.NT4++;
                PanelVibortrass.SetActive(false);
                break;
            case 5:
                trassaprefab5.SetActive(true);
                Main.Trassa = trassa;
                Main.NT5++;
                PanelVibortrass.SetActive(false);
                break;
            case 6:
                trassaprefab6.SetActive(true);
                Main.Trassa = trassa;
                Main.NT6++;
                PanelVibortrass.SetActive(false);
                break;
            case 7:
                trassaprefab7.SetActive(true);
                Main.Trassa = trassa;
                Main.NT7++;
                PanelVibortrass.SetActive(false);
                break;
        }
        ButtonvGarage.SetActive(true);
    }


    /// <summary>
    /// Rebuilds the garage view from Main: level labels, shop buttons (only while inGarage),
    /// localized texts, NT objects, the background, the tools and one active object per car-part
    /// set. It writes nothing to Main, so calling it again with the same Main values gives the same
    /// result.
    /// </summary>
    public void ManagerObj()
    {
        // Labels count levels from 1, so Main.Kuzov 0 shows "1".
        UrKuz.text = (Main.Kuzov+1).ToString();
        UrAmort.text = (Main.Stoiki+1).ToString();
        UrKol.text = (Main.Koleso+1).ToString();
        UrTorm.text = (Main.Tormoz+1).ToString();
        UrDvs.text = (Main.Dvs+1).ToString();
        UrKpp.text = (Main.Kpp+1).ToString();
        UrGlush.text = (Main.Vihlops+1).ToString();
        UrZabr.text = (Main.Zaborniks+1).ToString();
        // Shop buttons are rebuilt only in the garage. On a track the last garage state is kept,
        // which matters because Gotrassa clears inGarage before its own ManagerObj calls.
        if (inGarage)
        {
            ShowInstrumentiButton.SetActive(true);
            BuyInstrButtn.SetActive(true);
            // Chains are bought once: the button disappears as soon as Main.Cepi reaches 1.
            if (Main.Cepi < 1)
            {
                BuyCepiButton.SetActive(true);
            }
            else
            {
                BuyCepiButton.SetActive(false);
            }
            // Without the tool set only the tool-set button is offered, and the else branch hides
            // every other buy button. With it, each of the other four tools is offered until it is
            // owned.
            if (Main.Instrument > 0)
            {
                BuyInstrButtn.SetActive(false);
                if (Main.Podiemn < 1)
                {
                    BuyPodiemnikButtn.SetActive(true);
                }
                else
                {
                    BuyPodiemnikButtn.SetActive(false);
                }
                if (Main.Svarka < 1)
                {
                    BuySvarkaButtn.SetActive(true);
                }
                else
                {
                    BuySvarkaButtn.SetActive(false);
                }
                if (Main.PodiemnDvs < 1)
                {
                    BuyPodiemnDvsButtn.SetActive(true);
                }
                else
                {
                    BuyPodiemnDvsButtn.SetActive(false);
                }
                if (Main.Kompressor < 1)
                {
                    BuyKompressorButtn.SetActive(true);
                }
                else
                {
                    BuyKompressorButtn.SetActive(false);
                }
                // Intakes can be bought up to level 5 with the tool set alone.
                if (Main.Zaborniks < 5)
                {
                    BuyZabornikButton.SetActive(true);
                }
                else
                {
                    BuyZabornikButton.SetActive(false);
                }
                // Bodies go up to level 6. The first upgrade, from level 0, needs only the tool
                // set, and every later one also needs the welder. For example Kuzov 1 without
                // Svarka hides the button.
                if (Main.Kuzov < 6)
                {
                    if (Main.Svarka > 0)
                    {
                        BuyKuzovButton.SetActive(true);
                    }
                    else if (Main.Kuzov < 1)
                    {
                        BuyKuzovButton.SetActive(true);
                    }
                    else
                    {
                        BuyKuzovButton.SetActive(false);
                    }

                }
                else
                {
                    BuyKuzovButton.SetActive(false);
                }
                // Wheels are offered below level 6 with the tool set alone; the lift block below
                // repeats this check with the same result.
                if (Main.Koleso < 6)
                {
                    BuyKolesoButton.SetActive(true);
                }
                else
                {
                    BuyKolesoButton.SetActive(false);
                }
                // The first strut upgrade needs only the tool set, and later ones need the lift;
                // the limit is level 4. For example Stoiki 1 without Podiemn hides the button.
                if (Main.Stoiki < 4)
                {
                    if (Main.Podiemn > 0)
                    {
                        BuyStojkaButton.SetActive(true);
                    }
                    else if (Main.Stoiki < 1)
                    {
                        BuyStojkaButton.SetActive(true);
                    }
                    else
                    {
                        BuyStojkaButton.SetActive(false);
                    }
                }
                else
                {
                    BuyStojkaButton.SetActive(false);
                }

                // With the lift, brakes (up to 2) and the gearbox (up to 2) become available.
                // Without it both buttons are hidden; the wheel and strut checks inside repeat the
                // ones above.
                if (Main.Podiemn > 0)
                {
                    if (Main.Koleso < 6)
                    {
                        BuyKolesoButton.SetActive(true);
                    }
                    else
                    {
                        BuyKolesoButton.SetActive(false);
                    }
                    if (Main.Tormoz < 2)
                    {
                        BuyTormozButton.SetActive(true);
                    }
                    else
                    {
                        BuyTormozButton.SetActive(false);
                    }
                    if (Main.Stoiki < 4)
                    {
                        BuyStojkaButton.SetActive(true);
                    }
                    else
                    {
                        BuyStojkaButton.SetActive(false);
                    }
                    if (Main.Kpp < 2)
                    {
                        BuyKPPButton.SetActive(true);
                    }
                    else
                    {
                        BuyKPPButton.SetActive(false);
                    }
                }
                else
                {
                    BuyTormozButton.SetActive(false);
                    BuyKPPButton.SetActive(false);
                }
                // The exhaust needs the welder and goes up to level 4.
                if (Main.Svarka > 0)
                {
                    if (Main.Vihlops < 4)
                    {
                        BuyVihlopButton.SetActive(true);
                    }
                    else
                    {
                        BuyVihlopButton.SetActive(false);
                    }
                }
                else
                {
                    BuyVihlopButton.SetActive(false);
                }
                // The engine needs the engine hoist and goes up to level 3.
                if (Main.PodiemnDvs > 0)
                {
                    if (Main.Dvs < 3)
                    {
                        BuyDVSButton.SetActive(true);
                    }
                    else
                    {
                        BuyDVSButton.SetActive(false);
                    }
                }
                else
                {
                    BuyDVSButton.SetActive(false);
                }

                // The paint panel button is shown only when the compressor is owned.
                if (Main.Kompressor > 0)
                {
                    ShowColorButton.SetActive(true);

                }
                else
                {
                    ShowColorButton.SetActive(false);
                }
            }
            else
            {
                BuyPodiemnikButtn.SetActive(false);
                BuySvarkaButtn.SetActive(false);
                BuyPodiemnDvsButtn.SetActive(false);
                BuyKompressorButtn.SetActive(false);
                BuyZabornikButton.SetActive(false);
                BuyKuzovButton.SetActive(false);
                BuyKolesoButton.SetActive(false);
                BuyTormozButton.SetActive(false);
                BuyStojkaButton.SetActive(false);
                BuyKPPButton.SetActive(false);
                BuyVihlopButton.SetActive(false);
                BuyDVSButton.SetActive(false);
                ShowColorButton.SetActive(false);
            }

        }
        // Any Main.Language value other than "rus" gets the English texts, including an empty or
        // unknown value.
        if (Main.Language == "rus")
        {
            LanguageText.text = "RUS";
            PT1Text.text = "Асфальт \n Расстояние - 3200м";
            PT2Text.text = "Грунт \n Расстояние - 3300м";
            PT3Text.text = "Грязь \n Расстояние - 3000м";
            PT4Text.text = "Снег и лед \n Расстояние - 3700м";
            PT5Text.text = "Грязь \n Расстояние - 3350м";
            PT6Text.text = "Песок \n Расстояние - 3750м";
            PT7Text.text = "Гравий \n Расстояние - 3850м";
            MoreGamesButton.text = "НАШИ ИГРЫ";
            DeleteStickingButton.text = "УДАЛИТЬ НАКЛЕЙКИ";
            StartTextButton.text = "СТАРТ";
            StartTextButton2.text = "СТАРТ";
            MenuTextButton.text = "МЕНЮ";
            CepiTextObButton.text = "ЦЕПИ";
            CepiTextObButton2.text = "ЦЕПИ";
            CepiTextObPanel.text = "Цепи можно купить в гараже. Они приобретаются один раз и подходят ко всем колесам. Цепи очень сильно повышают сцепление с дорогой, но снижают максимальную скорость. Кнопка \"Wheel Chains\" на панели приборов - включит и выключит цепи когда ты находишься на трассе.\nНЕЛЬЗЯ ОДЕТЬ И СНЯТЬ НА ХОДУ!!!";
            KontrTochTextObButton.text = "КОНТРОЛЬНАЯ ТОЧКА";
            KontrTochTextObButton2.text = "КОНТРОЛЬНАЯ ТОЧКА";
            KontrTochTextObPanel.text = "На каждой трассе есть несколько контрольных точек. Расстояние до ближайшей точки указывается в верхнем правом углу. \nОтметился - МОЛОДЕЦ!!!\nНе отметился - ШТРАФ! +15 секунд к твоему результату.";
            UpgrTextObButton.text = "УЛУЧШЕНИЯ";
            UpgrTextObButton2.text = "УЛУЧШЕНИЯ";
            UpgrTextObPanel.text = "Чтобы начать улучшать автомобиль, нужно купить необходимый инструмент. ";
            ProcheeTextObButton.text = "ПРОЧЕЕ";
            ProcheeTextObButton2.text = "ПРОЧЕЕ";
            ProcheeTextObPanel.text = "Если твой автомобиль перевернулся, или провалился, или застрял - верни его в гараж! Нажми кнопку \"МЕНЮ\", \n\nзатем кнопку \"В ГАРАЖ\"";
            WDTextObButton.text = "4WD";
            WDTextObButton2.text = "4WD";
            WDTextObPanel.text = "Не можешь подняться в гору? Включи 4WD!\n4WD увеличевает проходимость, но не много снижает максимальную скорость.\nНЕЛЬЗЯ ВКЛЮЧАТЬ НА ХОДУ!!!";
        }
        else
        {
            LanguageText.text = "ENG";
            PT1Text.text = "Asphalt \n Distance - 3200m";
            PT2Text.text = "Ground \n Distance - 3300m";
            PT3Text.text = "Dirt \n Distance - 3000m";
            PT4Text.text = "Snow and ice \n Distance - 3700m";
            PT5Text.text = "Dirt \n Distance - 3350m";
            PT6Text.text = "Sand \n Distance - 3750m";
            PT7Text.text = "Gravel \n Distance - 3850m";
            MoreGamesButton.text = "MORE GAMES";
            DeleteStickingButton.text = "DELETE STICKERS";
            StartTextButton.text = "START";
            StartTextButton2.text = "START";
            MenuTextButton.text = "MENU";
            CepiTextObButton.text = "CHAINS";
            CepiTextObButton2.text = "CHAINS";
            CepiTextObPanel.text = "Chains can be bought in the garage. They are purchased once and fit all the wheels. Chains very much increase grip, but lower the maximum speed. The \"Wheel Chains\" button on the dashboard will turn the circuits on and off when you are on the track.\n DO NOT WEAR AT THE MOVEMENT OF THE VEHICLE !!!";
            KontrTochTextObButton.text = "CHECKPOINT";
            KontrTochTextObButton2.text = "CHECKPOINT";
            KontrTochTextObPanel.text = "Each track has several control points. The distance to the nearest point is indicated in the upper right corner. \n Marked - GOOD !!! \n Not noted - Punishment! 15 seconds to your result. ";
            UpgrTextObButton.text = "UPGRADE";
            UpgrTextObButton2.text = "UPGRADE";
            UpgrTextObPanel.text = "To start improving the car, you need to buy the necessary tool.";
            ProcheeTextObButton.text = "OTHERS";
            ProcheeTextObButton2.text = "OTHERS";
            ProcheeTextObPanel.text = "If your car turned over, or fell through, or stuck - bring it back to the garage! Press the \"MENU\" button, then the \"GARAGE\" button.";
            WDTextObButton.text = "4WD";
            WDTextObButton2.text = "4WD";
            WDTextObPanel.text = "Can not you go up the hill? Turn on 4WD!\n4WD increases patency, but not much reduces the maximum speed.\nWHEN YOU MOVE, YOU CAN NOT TURN IT ON!!!";
        }
        // Each NT object shows once its track has been started at least once since the last
        // UbratNakleyki.
        if (Main.NT1 > 0)
        {
            NT1.SetActive(true);
        }
        else
        {
            NT1.SetActive(false);
        }
        if (Main.NT2 > 0)
        {
            NT2.SetActive(true);
        }
        else
        {
            NT2.SetActive(false);
        }
        if (Main.NT3 > 0)
        {
            NT3.SetActive(true);
        }
        else
        {
            NT3.SetActive(false);
        }
        if (Main.NT4 > 0)
        {
            NT4.SetActive(true);
        }
        else
        {
            NT4.SetActive(false);
        }
        if (Main.NT5 > 0)
        {
            NT5.SetActive(true);
        }
        else
        {
            NT5.SetActive(false);
        }
        if (Main.NT6 > 0)
        {
            NT6.SetActive(true);
        }
        else
        {
            NT6.SetActive(false);
        }
        if (Main.NT7 > 0)
        {
            NT7.SetActive(true);
        }
        else
        {
            NT7.SetActive(false);
        }
        // Main.Garagfon 0–5 picks one of six backgrounds, and any other value shows the sixth.
        // Each of the five tool purchases adds 1, for example tool set plus lift gives 2 and shows
        // garagefon3.
        switch (Main.Garagfon)
        {
            case 0:
                garagefon1.SetActive(true);
                garagefon2.SetActive(false);
                garagefon3.SetActive(false);
                garagefon4.SetActive(false);
                garagefon5.SetActive(false);
                garagefon6.SetActive(false);
                break;
            case 1:
                garagefon1.SetActive(false);
                garagefon2.SetActive(true);
                garagefon3.SetActive(false);
                garagefon4.SetActive(false);
                garagefon5.SetActive(false);
                garagefon6.SetActive(false);
                break;
            case 2:
                garagefon1.SetActive(false);
                garagefon2.SetActive(false);
                garagefon3.SetActive(true);
                garagefon4.SetActive(false);
                garagefon5.SetActive(false);
                garagefon6.SetActive(false);
                break;
            case 3:
                garagefon1.SetActive(false);
                garagefon2.SetActive(false);
                garagefon3.SetActive(false);
                garagefon4.SetActive(true);
                garagefon5.SetActive(false);
                garagefon6.SetActive(false);
                break;
            case 4:
                garagefon1.SetActive(false);
                garagefon2.SetActive(false);
                garagefon3.SetActive(false);
                garagefon4.SetActive(false);
                garagefon5.SetActive(true);
                garagefon6.SetActive(false);
                break;
            case 5:
                garagefon1.SetActive(false);
                garagefon2.SetActive(false);
                garagefon3.SetActive(false);
                garagefon4.SetActive(false);
                garagefon5.SetActive(false);
                garagefon6.SetActive(true);
                break;
            default:
                garagefon1.SetActive(false);
                garagefon2.SetActive(false);
                garagefon3.SetActive(false);
                garagefon4.SetActive(false);
                garagefon5.SetActive(false);
                garagefon6.SetActive(true);
                break;

        }
        // With a lift the jack is hidden. Level 0 hides the lift but leaves the jack to the
        // Instrument switch below.
        switch (Main.Podiemn)
        {
            case 0:
                podiemnik.SetActive(false);
                break;
            case 1:
                podiemnik.SetActive(true);
                domkrat.SetActive(false);
                break;
            default:
                podiemnik.SetActive(true);
                domkrat.SetActive(false);
                break;
        }
        // With the tool set owned, the jack shows only when there is no lift. With no tool set the
        // jack keeps its previous state.
        switch (Main.Instrument)
        {
            case 0:
                instr.SetActive(false);
                break;
            case 1:
                instr.SetActive(true);
                if (Main.Podiemn < 1)
                {
                    domkrat.SetActive(true);
                }
                else
                {
                    domkrat.SetActive(false);
                }
                break;
            default:
                instr.SetActive(true);
                if (Main.Podiemn < 1)
                {
                    domkrat.SetActive(true);
                }
                else
                {
                    domkrat.SetActive(false);
                }
                break;

        }
        // Welder, engine hoist and compressor each show for any positive count.
        switch (Main.Svarka)
        {
            case 0:
                svarka.SetActive(false);
                break;
            case 1:
                svarka.SetActive(true);
                break;
            default:
                svarka.SetActive(true);
                break;

        }
        switch (Main.PodiemnDvs)
        {
            case 0:
                podiemnDvs.SetActive(false);
                break;
            case 1:
                podiemnDvs.SetActive(true);
                break;
            default:
                podiemnDvs.SetActive(true);
                break;

        }
        switch (Main.Kompressor)
        {
            case 0:
                kompressor.SetActive(false);
                break;
            case 1:
                kompressor.SetActive(true);
                break;
            default:
                kompressor.SetActive(true);
                break;

        }
        // Main.Kuzov 0–6 shows one of kuzov1–7 and, for bodies above the first, the overlay for
        // Main.Color 1–4; colour 0 removes all overlays. Case 0 leaves the overlays as they are,
        // and a colour outside 0–4 leaves them unchanged too.
        switch (Main.Kuzov)
        {
            case 0:
                kuzov1.SetActive(true);
                kuzov2.SetActive(false);
                kuzov3.SetActive(false);
                kuzov4.SetActive(false);
                kuzov5.SetActive(false);
                kuzov6.SetActive(false);
                kuzov7.SetActive(false);
                break;
            case 1:
                kuzov1.SetActive(false);
                kuzov2.SetActive(true);
                kuzov3.SetActive(false);
                kuzov4.SetActive(false);
                kuzov5.SetActive(false);
                kuzov6.SetActive(false);
                kuzov7.SetActive(false);
                // CloseAllColors runs before each single overlay is enabled, so a colour or body
                // change never leaves two overlays visible.
                switch (Main.Color)
                {
                    case 0:
                        CloseAllColors();
                        break;
                    case 1:
                        CloseAllColors();
                        color1k2.SetActive(true);
                        break;
                    case 2:
                        CloseAllColors();
                        color2k2.SetActive(true);
                        break;
                    case 3:
                        CloseAllColors();
                        color3k2.SetActive(true);
                        break;
                    case 4:
                        CloseAllColors();
                        color4k2.SetActive(true);
                        break;
                }
                break;
            case 2:
                kuzov1.SetActive(false);
                kuzov2.SetActive(false);
                kuzov3.SetActive(true);
                kuzov4.SetActive(false);
                kuzov5.SetActive(false);
                kuzov6.SetActive(false);
                kuzov7.SetActive(false);
                switch (Main.Color)
                {
                    case 0:
                        CloseAllColors();
                        break;
                    case 1:
                        CloseAllColors();
                        color1k3.SetActive(true);
                        break;
                    case 2:
                        CloseAllColors();
                        color2k3.SetActive(true);
                        break;
                    case 3:
                        CloseAllColors();
                        color3k3.SetActive(true);
                        break;
                    case 4:
                        CloseAllColors();
                        color4k3.SetActive(true);
                        break;
                }
                break;
            case 3:
                kuzov1.SetActive(false);
                kuzov2.SetActive(false);
                kuzov3.SetActive(false);
                kuzov4.SetActive(true);
                kuzov5.SetActive(false);
                kuzov6.SetActive(false);
                kuzov7.SetActive(false);
                switch (Main.Color)
                {
                    case 0:
                        CloseAllColors();
                        break;
                    case 1:
                        CloseAllColors();
                        color1k4.SetActive(true);
                        break;
                    case 2:
                        CloseAllColors();
                        color2k4.SetActive(true);
                        break;
                    case 3:
                        CloseAllColors();
                        color3k4.SetActive(true);
                        break;
                    case 4:
                        CloseAllColors();
                        color4k4.SetActive(true);
                        break;
                }
                break;
            case 4:
                kuzov1.SetActive(false);
                kuzov2.SetActive(false);
                kuzov3.SetActive(false);
                kuzov4.SetActive(false);
                kuzov5.SetActive(true);
                kuzov6.SetActive(false);
                kuzov7.SetActive(false);
                switch (Main.Color)
                {
                    case 0:
                        CloseAllColors();
                        break;
                    case 1:
                        CloseAllColors();
                        color1k5.SetActive(true);
                        break;
                    case 2:
                        CloseAllColors();
                        color2k5.SetActive(true);
                        break;
                    case 3:
                        CloseAllColors();
                        color3k5.SetActive(true);
                        break;
                    case 4:
                        CloseAllColors();
                        color4k5.SetActive(true);
                        break;
                }
                break;
            // Kuzov 5 uses the k5 overlays, the same set as Kuzov 4.
            case 5:
                kuzov1.SetActive(false);
                kuzov2.SetActive(false);
                kuzov3.SetActive(false);
                kuzov4.SetActive(false);
                kuzov5.SetActive(false);
                kuzov6.SetActive(true);
                kuzov7.SetActive(false);
                switch (Main.Color)
                {
                    case 0:
                        CloseAllColors();
                        break;
                    case 1:
                        CloseAllColors();
                        color1k5.SetActive(true);
                        break;
                    case 2:
                        CloseAllColors();
                        color2k5.SetActive(true);
                        break;
                    case 3:
                        CloseAllColors();
                        color3k5.SetActive(true);
                        break;
                    case 4:
                        CloseAllColors();
                        color4k5.SetActive(true);
                        break;
                }
                break;
            case 6:
                kuzov1.SetActive(false);
                kuzov2.SetActive(false);
                kuzov3.SetActive(false);
                kuzov4.SetActive(false);
                kuzov5.SetActive(false);
                kuzov6.SetActive(false);
                kuzov7.SetActive(true);
                switch (Main.Color)
                {
                    case 0:
                        CloseAllColors();
                        break;
                    case 1:
                        CloseAllColors();
                        color1k7.SetActive(true);
                        break;
                    case 2:
                        CloseAllColors();
                        color2k7.SetActive(true);
                        break;
                    case 3:
                        CloseAllColors();
                        color3k7.SetActive(true);
                        break;
                    case 4:
                        CloseAllColors();
                        color4k7.SetActive(true);
                        break;
                }
                break;
        }
        // Values outside 0–4 match no case and leave every strut object in its previous state.
        switch (Main.Stoiki)
        {
            case 0:
                stojkaP1.SetActive(true);
                stojkaZ1.SetActive(true);
                stojkaP2.SetActive(false);
                stojkaZ2.SetActive(false);
                stojkaP3.SetActive(false);
                stojkaZ3.SetActive(false);
                stojkaP4.SetActive(false);
                stojkaZ4.SetActive(false);
                stojkaP5.SetActive(false);
                stojkaZ5.SetActive(false);
                break;
            case 1:
                stojkaP1.SetActive(false);
                stojkaZ1.SetActive(false);
                stojkaP2.SetActive(true);
                stojkaZ2.SetActive(true);
                stojkaP3.SetActive(false);
                stojkaZ3.SetActive(false);
                stojkaP4.SetActive(false);
                stojkaZ4.SetActive(false);
                stojkaP5.SetActive(false);
                stojkaZ5.SetActive(false);
                break;
            case 2:
                stojkaP1.SetActive(false);
                stojkaZ1.SetActive(false);
                stojkaP2.SetActive(false);
                stojkaZ2.SetActive(false);
                stojkaP3.SetActive(true);
                stojkaZ3.SetActive(true);
                stojkaP4.SetActive(false);
                stojkaZ4.SetActive(false);
                stojkaP5.SetActive(false);
                stojkaZ5.SetActive(false);
                break;
            case 3:
                stojkaP1.SetActive(false);
                stojkaZ1.SetActive(false);
                stojkaP2.SetActive(false);
                stojkaZ2.SetActive(false);
                stojkaP3.SetActive(false);
                stojkaZ3.SetActive(false);
                stojkaP4.SetActive(true);
                stojkaZ4.SetActive(true);
                stojkaP5.SetActive(false);
                stojkaZ5.SetActive(false);
                break;
            case 4:
                stojkaP1.SetActive(false);
                stojkaZ1.SetActive(false);
                stojkaP2.SetActive(false);
                stojkaZ2.SetActive(false);
                stojkaP3.SetActive(false);
                stojkaZ3.SetActive(false);
                stojkaP4.SetActive(false);
                stojkaZ4.SetActive(false);
                stojkaP5.SetActive(true);
                stojkaZ5.SetActive(true);
                break;
        }
        // Front and rear wheel objects switch together; values outside 0–6 leave them unchanged.
        switch (Main.Koleso)
        {
            case 0:
                koleso1p.SetActive(true);
                koleso2p.SetActive(false);
                koleso3p.SetActive(false);
                koleso4p.SetActive(false);
                koleso5p.SetActive(false);
                koleso6p.SetActive(false);
                koleso7p.SetActive(false);
                koleso1z.SetActive(true);
                koleso2z.SetActive(false);
                koleso3z.SetActive(false);
                koleso4z.SetActive(false);
                koleso5z.SetActive(false);
                koleso6z.SetActive(false);
                koleso7z.SetActive(false);
                break;
            case 1:
                koleso1p.SetActive(false);
                koleso2p.SetActive(true);
                koleso3p.SetActive(false);
                koleso4p.SetActive(false);
                koleso5p.SetActive(false);
                koleso6p.SetActive(false);
                koleso7p.SetActive(false);
                koleso1z.SetActive(false);
                koleso2z.SetActive(true);
                koleso3z.SetActive(false);
                koleso4z.SetActive(false);
                koleso5z.SetActive(false);
                koleso6z.SetActive(false);
                koleso7z.SetActive(false);
                break;
            case 2:
                koleso1p.SetActive(false);
                koleso2p.SetActive(false);
                koleso3p.SetActive(true);
                koleso4p.SetActive(false);
                koleso5p.SetActive(false);
                koleso6p.SetActive(false);
                koleso7p.SetActive(false);
                koleso1z.SetActive(false);
                koleso2z.SetActive(false);
                koleso3z.SetActive(true);
                koleso4z.SetActive(false);
                koleso5z.SetActive(false);
                koleso6z.SetActive(false);
                koleso7z.SetActive(false);
                break;
            case 3:
                koleso1p.SetActive(false);
                koleso2p.SetActive(false);
                koleso3p.SetActive(false);
                koleso4p.SetActive(true);
                koleso5p.SetActive(false);
                koleso6p.SetActive(false);
                koleso7p.SetActive(false);
                koleso1z.SetActive(false);
                koleso2z.SetActive(false);
                koleso3z.SetActive(false);
                koleso4z.SetActive(true);
                koleso5z.SetActive(false);
                koleso6z.SetActive(false);
                koleso7z.SetActive(false);
                break;
            case 4:
                koleso1p.SetActive(false);
                koleso2p.SetActive(false);
                koleso3p.SetActive(false);
                koleso4p.SetActive(false);
                koleso5p.SetActive(true);
                koleso6p.SetActive(false);
                koleso7p.SetActive(false);
                koleso1z.SetActive(false);
                koleso2z.SetActive(false);
                koleso3z.SetActive(false);
                koleso4z.SetActive(false);
                koleso5z.SetActive(true);
                koleso6z.SetActive(false);
                koleso7z.SetActive(false);
                break;
            case 5:
                koleso1p.SetActive(false);
                koleso2p.SetActive(false);
                koleso3p.SetActive(false);
                koleso4p.SetActive(false);
                koleso5p.SetActive(false);
                koleso6p.SetActive(true);
                koleso7p.SetActive(false);
                koleso1z.SetActive(false);
                koleso2z.SetActive(false);
                koleso3z.SetActive(false);
                koleso4z.SetActive(false);
                koleso5z.SetActive(false);
                koleso6z.SetActive(true);
                koleso7z.SetActive(false);
                break;
            case 6:
                koleso1p.SetActive(false);
                koleso2p.SetActive(false);
                koleso3p.SetActive(false);
                koleso4p.SetActive(false);
                koleso5p.SetActive(false);
                koleso6p.SetActive(false);
                koleso7p.SetActive(true);
                koleso1z.SetActive(false);
                koleso2z.SetActive(false);
                koleso3z.SetActive(false);
                koleso4z.SetActive(false);
                koleso5z.SetActive(false);
                koleso6z.SetActive(false);
                koleso7z.SetActive(true);
                break;
        }
        // Brake, engine, gearbox and exhaust sets below follow the same pattern: one object per
        // level, and an out-of-range level leaves the set as it was.
        switch (Main.Tormoz)
        {
            case 0:
                tormozdiskP1.SetActive(true);
                tormozdiskP2.SetActive(false);
                tormozdiskP3.SetActive(false);
                tormozdiskZ1.SetActive(true);
                tormozdiskZ2.SetActive(false);
                tormozdiskZ3.SetActive(false);
                break;
            case 1:
                tormozdiskP1.SetActive(false);
                tormozdiskP2.SetActive(true);
                tormozdiskP3.SetActive(false);
                tormozdiskZ1.SetActive(false);
                tormozdiskZ2.SetActive(true);
                tormozdiskZ3.SetActive(false);
                break;
            case 2:
                tormozdiskP1.SetActive(false);
                tormozdiskP2.SetActive(false);
                tormozdiskP3.SetActive(true);
                tormozdiskZ1.SetActive(false);
                tormozdiskZ2.SetActive(false);
                tormozdiskZ3.SetActive(true);
                break;
        }
        switch (Main.Dvs)
        {
            case 0:
                dvs1.SetActive(true);
                dvs2.SetActive(false);
                dvs3.SetActive(false);
                dvs4.SetActive(false);
                break;
            case 1:
                dvs1.SetActive(false);
                dvs2.SetActive(true);
                dvs3.SetActive(false);
                dvs4.SetActive(false);
                break;
            case 2:
                dvs1.SetActive(false);
                dvs2.SetActive(false);
                dvs3.SetActive(true);
                dvs4.SetActive(false);
                break;
            case 3:
                dvs1.SetActive(false);
                dvs2.SetActive(false);
                dvs3.SetActive(false);
                dvs4.SetActive(true);
                break;
        }
        switch (Main.Kpp)
        {
            case 0:
                kpp1.SetActive(true);
                kpp2.SetActive(false);
                kpp3.SetActive(false);
                break;
            case 1:
                kpp1.SetActive(false);
                kpp2.SetActive(true);
                kpp3.SetActive(false);
                break;
            case 2:
                kpp1.SetActive(false);
                kpp2.SetActive(false);
                kpp3.SetActive(true);
                break;
        }
        switch (Main.Vihlops)
        {
            case 0:
                vihlop1.SetActive(true);
                vihlop2.SetActive(false);
                vihlop3.SetActive(false);
                vihlop4.SetActive(false);
                vihlop5.SetActive(false);
                break;
            case 1:
                vihlop1.SetActive(false);
                vihlop2.SetActive(true);
                vihlop3.SetActive(false);
                vihlop4.SetActive(false);
                vihlop5.SetActive(false);
                break;
            case 2:
                vihlop1.SetActive(false);
                vihlop2.SetActive(false);
                vihlop3.SetActive(true);
                vihlop4.SetActive(false);
                vihlop5.SetActive(false);
                break;
            case 3:
                vihlop1.SetActive(false);
                vihlop2.SetActive(false);
                vihlop3.SetActive(false);
                vihlop4.SetActive(true);
                vihlop5.SetActive(false);
                break;
            case 4:
                vihlop1.SetActive(false);
                vihlop2.SetActive(false);
                vihlop3.SetActive(false);
                vihlop4.SetActive(false);
                vihlop5.SetActive(true);
                break;
        }
        // Level 0 changes nothing, so the scene's own state of the intake objects stays. Levels
        // 1–5 show one intake and hide the other four.
        switch (Main.Zaborniks)
        {
            case 0:
                break;
            case 1:
                zabornik1.SetActive(true);
                zabornik2.SetActive(false);
                zabornik3.SetActive(false);
                zabornik4.SetActive(false);
                zabornik5.SetActive(false);
                break;
            case 2:
                zabornik1.SetActive(false);
                zabornik2.SetActive(true);
                zabornik3.SetActive(false);
                zabornik4.SetActive(false);
                zabornik5.SetActive(false);
                break;
            case 3:
                zabornik1.SetActive(false);
                zabornik2.SetActive(false);
                zabornik3.SetActive(true);
                zabornik4.SetActive(false);
                zabornik5.SetActive(false);
                break;
            case 4:
                zabornik1.SetActive(false);
                zabornik2.SetActive(false);
                zabornik3.SetActive(false);
                zabornik4.SetActive(true);
                zabornik5.SetActive(false);
                break;
            case 5:
                zabornik1.SetActive(false);
                zabornik2.SetActive(false);
                zabornik3.SetActive(false);
                zabornik4.SetActive(false);
                zabornik5.SetActive(true);
                break;
        }


    }
    /// <summary>
    /// Switches to reverse. FixedUpdate negates the summed acceleration while r is true, so for a
    /// positive sum the motor speed rises toward maxBackSpeed instead of falling toward maxSpeed.
    /// </summary>
    public void R()
    {
        ManagerObj();
        r = true;
        RButton.SetActive(false);
        DERButton.SetActive(true);
    }
    /// <summary>
    /// Leaves reverse and swaps the buttons back; the next FixedUpdate uses the positive sum again.
    /// </summary>
    public void DeR()
    {
        ManagerObj();
        r = false;
        RButton.SetActive(true);
        DERButton.SetActive(false);
    }
    /// <summary>
    /// Pressing gas also hides podiemnik1 and domkrat1, which VGARAGE switched on. They come back
    /// only on the next VGARAGE.
    /// </summary>
    public void Acceler()
    {
        accelclickedIs = true;
        podiemnik1.SetActive(false);
        domkrat1.SetActive(false);
    }
    /// <summary>
    /// Releasing gas lets FixedUpdate fall through to the coasting branch on its next step.
    /// </summary>
    public void Deacceler()
    {
        accelclickedIs = false;
    }
    /// <summary>
    /// Brake is tested before gas in FixedUpdate, so holding both brakes.
    /// </summary>
    public void Braker()
    {
        brakeclickedIs = true;
    }
    public void DeBraker()
    {
        brakeclickedIs = false;
    }
    /// <summary>
    /// Opens the in-run menu. It sets Main.pauza and inGarage, and inGarage makes FixedUpdate hold
    /// the motor at zero. ManagerObj runs before inGarage is set, so its shop refresh still uses
    /// the old value.
    /// </summary>
    public void OpenPanelVgarag()
    {
        ManagerObj();
        PanelVGarag.SetActive(true);
        inGarage = true;
        Main.pauza = true;
    }
    /// <summary>
    /// Returns everything to the garage state: takes off fitted chains, hides the driving controls,
    /// resets the car to startpos, raises the lift and jack and deactivates all tracks. Start calls
    /// it too, so it must work before the joint and audio arrays are filled; it does not touch
    /// them.
    /// </summary>
    public void VGARAGE()
    {
        // l = 0 and s = 0 cancel a pending engine sound start; Gotrassa sets l again for the next
        // run.
        l = 0;
        s = 0;
        r = false;
        PanelTextostkm.SetActive(false);
        // Removing fitted chains here undoes their Maxspeed change before the shop can alter
        // Main.Kpp, which SnyatCepi uses to choose the amount.
        if (CepiBool)
        {
            SnyatCepi();
        }
        FinishTable.SetActive(false);
        Main.pauza = false;
        // finish = true makes CloseMENU leave pauza and inGarage alone, so closing the menu in the
        // garage does not start driving.
        Main.finish = true;
        PanelVGarag.SetActive(false);
        PanelMagazin.SetActive(true);
        GazButton.SetActive(false);
        TormozButton.SetActive(false);
        RKRamka.SetActive(false);
        RButton.SetActive(false);
        DERButton.SetActive(false);
        ShowPanelTrassaButton.SetActive(true);
        Main.stop = false;
        inGarage = true;
        // ScoreManager.i is set back to 0 on every return to the garage.
        ScoreManager.i = 0;
        // The car is switched off while its rotation and position are reset to upright at
        // startpos, then switched on again.
        Car.SetActive(false);
        Car.transform.rotation = Quaternion.identity;
        Car.transform.position = startpos;
        Car.SetActive(true);
        podiemnik1.SetActive(true);
        domkrat1.SetActive(true);
        // Raises both animators; Gotrassa sets the same "up" parameter back to false.
        podiemnik1.GetComponent<Animator>().SetBool("up", true);
        domkrat1.GetComponent<Animator>().SetBool("up", true);
        // This is the only place the track objects are turned off.
        trassaprefab1.SetActive(false);
        trassaprefab2.SetActive(false);
        trassaprefab3.SetActive(false);
        trassaprefab4.SetActive(false);
        trassaprefab5.SetActive(false);
        trassaprefab6.SetActive(false);
        trassaprefab7.SetActive(false);
        ButtonvGarage.SetActive(false);
        // Runs with inGarage already true, so the shop buttons are rebuilt for the garage.
        ManagerObj();

    }
    /// <summary>
    /// Opens the track list; picking a track goes through ViborUrovnyaSlognosti and then Gotrassa.
    /// </summary>
    public void ShowPanel()
    {
        PanelVibortrass.SetActive(true);
        ManagerObj();
    }
    /// <summary>
    /// Runs the car each physics step in this order: copy tuning from Main, write the motor and
    /// suspension copies to the joints, update the odometer, needle and overlays, move the camera,
    /// then compute the new rear motor speed and handle sound. The joints are written before the
    /// new speed is computed, so each new speed reaches them on the following step.
    /// </summary>
    private void FixedUpdate()
    {
        // Money text is refreshed every physics step, so purchases show at once without a
        // ManagerObj call.
        MoneyText.text = Main.Money.ToString() + " R";
        // The front motor copies the rear speed, but it only drives when maxMotorTorque is
        // non-zero, which is the four-wheel-drive case below.
        frontWheel.motorSpeed = backWheel.motorSpeed;
        angleCar = Car.transform.localEulerAngles.z;
        if (!r)
        {
            // Example: Main values 300, 100 and 50 give acceleration 450, or -450 in reverse.
            acceleration = Main.Acceleration + Main.Acceleration2 + Main.Acceleration3;
        }
        else
        {
            acceleration = -(Main.Acceleration + Main.Acceleration2 + Main.Acceleration3);
        }
        maxSpeed = Main.Maxspeed;
        maxBackSpeed = Main.Maxbackspeed;
        deacceleration = Main.Deacceleration;
        brakeForce = Main.Brakeforce;
        stop = Main.stop;
        // Example: localEulerAngles.z of 350 becomes -10, and exactly 180 becomes -180.
        if (angleCar >= 180)
        {
            angleCar = angleCar - 360;
        }

        // Suspension values are read from Main every step, so any change to them there applies on
        // the next step.
        frontSuspension.frequency = Main.Frequency;
        frontSuspension.dampingRatio = Main.Dampratio;
        backSuspension.frequency = Main.FrequencyBack;
        backSuspension.dampingRatio = Main.DampratioBack;

        // The struct copies are written back here. maxMotorTorque, which is set further down,
        // reaches the front joint only on the next step.
        wheelJoints[0].motor = frontWheel;
        wheelJoints[1].motor = backWheel;
        wheelJoints[0].suspension = frontSuspension;
        wheelJoints[1].suspension = backSuspension;
        // Wheel anchors are also taken from Main every step.
        wheelJoints[0].anchor = Main.frontanchor;
        wheelJoints[1].anchor = Main.backanchor;

        // Both branches add the absolute change in x, so driving backwards adds distance too.
        // Example: a move of 2.66 units in either direction adds 2.66 / 1.33 × 6 = 12 metres.
        if (curpos.x < Car.transform.position.x)
        {
            meters += (Car.transform.position.x - curpos.x) / 1.33f * 6f;
            curpos.x = Car.transform.position.x;

        }
        else
        {
            meters += -(Car.transform.position.x - curpos.x) / 1.33f * 6f;
            curpos.x = Car.transform.position.x;
        }
        metrint = (int)meters;

        // Only the magnitude is kept, so the needle reads the same forward and in reverse.
        if (backWheel.motorSpeed < 0)
        {
            speed = -backWheel.motorSpeed / 13.3f;
        }
        else
        {
            speed = backWheel.motorSpeed / 13.3f;
        }

        // Quaternion.Lerp clamps t to 1, so t = 5 puts the needle straight onto the target
        // rotation and the first argument has no effect. The target is z = speed × -1.166, for
        // example speed 50 gives about -58.3 degrees.
        strelka.transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0, 0, speed * -1.166f), 5f);
        // Speed 5 corresponds to a rear motor speed of ±66.5. Above it the chains stop object is
        // shown, but only when chains are owned.
        if (Main.Cepi > 0)
        {
            if (speed > 5)
            {
                CepiStopButton.SetActive(true);
            }
            else
            {
                CepiStopButton.SetActive(false);
            }
        }
        else
        {
            CepiStopButton.SetActive(false);
        }

        // Above speed 5 the stop object for the current drive mode is shown; at or below it both
        // are hidden.
        if (!Main.razdatka)
        {
            if (speed > 5)
            {
                WD2stop.SetActive(true);
                WD4stop.SetActive(false);
                
            }
            else
            {
                WD2stop.SetActive(false);
                WD4stop.SetActive(false);
            }
        }
        else
        {
            if (speed > 5)
            {
                WD4stop.SetActive(true);
                WD2stop.SetActive(false);
            }
            else
            {
                WD4stop.SetActive(false);
                WD2stop.SetActive(false);
            }

        }




        // Moves the camera so that the viewport point (0.1, 0.6), taken at the car's depth, lands
        // 1.5 world units left of the car. The car then appears 1.5 units right of a point 10% in
        // from the left edge and 60% up, and SmoothDamp eases toward that position over dampTime.
        if (target)
        {
            Vector3 point = GetComponent<Camera>().WorldToViewportPoint(target.position);
            Vector3 delta = new Vector3(target.position.x - 1.5f, target.position.y, target.position.z) - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.1f, 0.6f, point.z));
            Vector3 destination = transform.position + delta;
            transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
        }


        // Rear drive gives the front motor zero torque, so it spins freely. Four-wheel drive gives
        // it 10000, so the copied rear speed also drives the front wheel from the next step.
        if (!Main.razdatka)
        {
            frontWheel.maxMotorTorque = 0f;
            WD2.SetActive(true);
            WD4.SetActive(false);
        }
        else
        {
            frontWheel.maxMotorTorque = 10000;
            WD2.SetActive(false);
            WD4.SetActive(true);
        }
        // Order of precedence: stop brakes; in the garage the motor is held at 0; otherwise brake
        // beats gas, and with neither held the motor coasts.
        if (!stop)
        {
            if (!inGarage)
            {
                if (brakeclickedIs == false)
                {
                    if (accelclickedIs == true)
                    {
                        // Gas lowers the motor speed by acceleration minus the slope term per
                        // second, and the lower bound rises by twice the slope term. Example:
                        // acceleration 500, angle 10 degrees, step 0.02 changes the speed by -(500
                        // - 13.96) × 0.02 ≈ -9.72, with the lower bound at maxSpeed + 27.93.
                        backWheel.motorSpeed = Mathf.Clamp(backWheel.motorSpeed - (acceleration - gravity * Mathf.PI * (angleCar / 180) * 80) * Time.deltaTime, maxSpeed + gravity * Mathf.PI * (angleCar / 180) * 80 * 2, maxBackSpeed);

                    }
                    else
                    {
                        // Coasting never changes the sign of the motor speed: a negative value is
                        // clamped at or below 0 and a positive one at or above 0. The slope term
                        // is weighted by 2.5 here.
                        if (backWheel.motorSpeed < 0)
                        {
                            backWheel.motorSpeed = Mathf.Clamp(backWheel.motorSpeed - (deacceleration - 2.5f * gravity * Mathf.PI * (angleCar / 180) * 80) * Time.deltaTime, maxSpeed + gravity * Mathf.PI * (angleCar / 180) * 80 * 2, 0);
                        }
                        else if (backWheel.motorSpeed > 0)
                        {
                            backWheel.motorSpeed = Mathf.Clamp(backWheel.motorSpeed - (-deacceleration - 2.5f * gravity * Mathf.PI * (angleCar / 180) * 80) * Time.deltaTime, 0, maxBackSpeed);
                        }
                        else if (angleCar < 0)
                        {
                            backWheel.motorSpeed = Mathf.Clamp(backWheel.motorSpeed - (deacceleration - 2.5f * gravity * Mathf.PI * (angleCar / 180) * 80) * Time.deltaTime, maxSpeed + gravity * Mathf.PI * (angleCar / 180) * 80 * 2, 0);
                        }
                        else
                        {
                            backWheel.motorSpeed = Mathf.Clamp(backWheel.motorSpeed - (-deacceleration - 2.5f * gravity * Mathf.PI * (angleCar / 180) * 80) * Time.deltaTime, 0, maxBackSpeed);
                        }
                    }
                }
                else
                {
                    // Brakes move the speed toward zero by brakeForce × dt without crossing it.
                    // Example: -300 with brakeForce 1000 and a 0.02 s step becomes -280, and
                    // exactly 0 stays 0.
                    if (backWheel.motorSpeed > 0)
                    {
                        backWheel.motorSpeed = Mathf.Clamp(backWheel.motorSpeed - brakeForce * Time.deltaTime, 0, maxBackSpeed);
                    }
                    else if (backWheel.motorSpeed < 0)
                    {
                        backWheel.motorSpeed = Mathf.Clamp(backWheel.motorSpeed + brakeForce * Time.deltaTime, maxSpeed, 0);
                    }
                }
            }

            else
            {
                // Holding the motor at zero keeps the car still while a menu is open or the car is
                // in the garage.
                backWheel.motorSpeed = 0;
            }
        }
        else
        {
            // While stop is set, the car brakes to zero whatever buttons are held, using the same
            // step as the brake branch.
            if (backWheel.motorSpeed > 0)
            {
                backWheel.motorSpeed = Mathf.Clamp(backWheel.motorSpeed - brakeForce * Time.deltaTime, 0, maxBackSpeed);
            }
            else if (backWheel.motorSpeed < 0)
            {
                backWheel.motorSpeed = Mathf.Clamp(backWheel.motorSpeed + brakeForce * Time.deltaTime, maxSpeed, 0);
            }
        }


        // With sound on and l set, s counts steps and both engine sounds start on the 51st. With
        // sound off both pause and l is set, so they restart later. s is not reset here, so once
        // it has passed 50, turning sound back on restarts them on the very next step.
        if (Main.sound)
        {
            if (l == 1)
            {
                s++;
                if (s > 50)
                {
                    carSound[0].Play();
                    carSound[1].Play();
                    l = 0;
                }
            }
            
        }
        else
        {
            carSound[0].Pause();
            carSound[1].Pause();
            l = 1;
        }
        if (Main.sound && !inGarage)
        {
            // Pitch is -(motorSpeed / 700) clamped to 0.1–5. For example -1400 gives pitch 2, and
            // any positive motor speed gives 0.1.
            carSound[0].pitch = Mathf.Clamp(-(backWheel.motorSpeed / 700), 0.1f, 5f);
        }


    }
    /// <summary>
    /// Confirms a paint preview: charges i and keeps the Main.Color that PredprosmotrColor already
    /// set, then brings back the four colour buttons that the preview hid.
    /// </summary>
    public void Colorchange()
    {
        ManagerObj();
        Main.Money = Main.Money - i;
        BuyColor1Button.SetActive(true);
        BuyColor2Button.SetActive(true);
        BuyColor3Button.SetActive(true);
        BuyColor4Button.SetActive(true);
        PanelPodtvColor.SetActive(false);
        ManagerObj();
    }
    /// <summary>
    /// Charges i and raises Main.Kuzov by one, up to 6. Every case subtracts the same i, so the
    /// switch amounts to one deduction for levels 0–5. Money is not checked again, because
    /// SmenaKuzovPredv shows the confirm button only when Main.Money &gt;= i.
    /// </summary>
    public void KuzovChange()
    {
        ManagerObj();
        if (Main.Kuzov < 6)
        {
            switch (Main.Kuzov)
            {
                case 0:
                    Main.Money = Main.Money - i;
                    break;
                case 1:
                    Main.Money = Main.Money - i;
                    break;
                case 2:
                    Main.Money = Main.Money - i;
                    break;
                case 3:
                    Main.Money = Main.Money - i;
                    break;
                case 4:
                    Main.Money = Main.Money - i;
                    break;
                case 5:
                    Main.Money = Main.Money - i;
                    break;
            }
            Main.Kuzov++;
        }
        PanelPodtvKuzov.SetActive(false);
        ManagerObj();
    }
    /// <summary>
    /// Same pattern for struts, capped at level 4; i must come from SmenaStoikaPredv.
    /// </summary>
    public void StoykaChange()
    {
        ManagerObj();
        if (Main.Stoiki < 4)
        {
            switch (Main.Stoiki)
            {
                case 0:
                    Main.Money = Main.Money - i;
                    break;
                case 1:
                    Main.Money = Main.Money - i;
                    break;
                case 2:
                    Main.Money = Main.Money - i;
                    break;
                case 3:
                    Main.Money = Main.Money - i;
                    break;
            }
            Main.Stoiki++;
        }
        PanelPodtvStoika.SetActive(false);
        ManagerObj();
    }
    /// <summary>
    /// Same pattern for wheels, capped at level 6; i must come from SmenaKolesoPredv.
    /// </summary>
    public void KolesoChange()
    {
        ManagerObj();
        if (Main.Koleso < 6)
        {
            switch (Main.Koleso)
            {
                case 0:
                    Main.Money = Main.Money - i;
                    break;
                case 1:
                    Main.Money = Main.Money - i;
                    break;
                case 2:
                    Main.Money = Main.Money - i;
                    break;
                case 3:
                    Main.Money = Main.Money - i;
                    break;
                case 4:
                    Main.Money = Main.Money - i;
                    break;
                case 5:
                    Main.Money = Main.Money - i;
                    break;
            }
            Main.Koleso++;
        }
        PanelPodtvKoleso.SetActive(false);
        ManagerObj();
    }
    /// <summary>
    /// Same pattern for brakes, capped at level 2.
    /// </summary>
    public void TormozChange()
    {
        ManagerObj();
        if (Main.Tormoz < 2)
        {
            switch (Main.Tormoz)
            {
                case 0:
                    Main.Money = Main.Money - i;
                    break;
                case 1:
                    Main.Money = Main.Money - i;
                    break;
            }
            Main.Tormoz++;
        }
        PanelPodtvTormoz.SetActive(false);
        ManagerObj();
    }
    /// <summary>
    /// Same pattern for the engine, capped at level 3.
    /// </summary>
    public void DVSChange()
    {
        ManagerObj();
        if (Main.Dvs < 3)
        {
            switch (Main.Dvs)
            {
                case 0:
                    Main.Money = Main.Money - i;
                    break;
                case 1:
                    Main.Money = Main.Money - i;
                    break;
                case 2:
                    Main.Money = Main.Money - i;
                    break;
            }
            Main.Dvs++;
        }
        PanelPodtvDvs.SetActive(false);
        ManagerObj();
    }
    /// <summary>
    /// Same pattern for the gearbox, capped at level 2. A gearbox change also changes the amount
    /// the chain methods add to and subtract from Main.Maxspeed.
    /// </summary>
    public void KPPChange()
    {
        ManagerObj();
        if (Main.Kpp < 2)
        {
            switch (Main.Kpp)
            {
                case 0:
                    Main.Money = Main.Money - i;
                    break;
                case 1:
                    Main.Money = Main.Money - i;
                    break;
            }
            Main.Kpp++;
        }
        PanelPodtvKpp.SetActive(false);
        ManagerObj();
    }
    /// <summary>
    /// Same pattern for the exhaust, capped at level 4.
    /// </summary>
    public void VihlopChange()
    {
        ManagerObj();
        if (Main.Vihlops < 4)
        {
            switch (Main.Vihlops)
            {
                case 0:
                    Main.Money = Main.Money - i;
                    break;
                case 1:
                    Main.Money = Main.Money - i;
                    break;
                case 2:
                    Main.Money = Main.Money - i;
                    break;
                case 3:
                    Main.Money = Main.Money - i;
                    break;
            }
            Main.Vihlops++;
        }
        PanelPodtvVihlop.SetActive(false);
        ManagerObj();
    }
    /// <summary>
    /// Same pattern for the intake, capped at level 5.
    /// </summary>
    public void ZabornikChange()
    {
        ManagerObj();
        if (Main.Zaborniks < 5)
        {
            switch (Main.Zaborniks)
            {
                case 0:
                    Main.Money = Main.Money - i;
                    break;
                case 1:
                    Main.Money = Main.Money - i;
                    break;
                case 2:
                    Main.Money = Main.Money - i;
                    break;
                case 3:
                    Main.Money = Main.Money - i;
                    break;
                case 4:
                    Main.Money = Main.Money - i;
                    break;
            }
            Main.Zaborniks++;
        }
        PanelPodtvZabornik.SetActive(false);
        ManagerObj();
    }
    /// <summary>
    /// Chains have no cap here; ManagerObj hides their buy button once Main.Cepi is 1 or more.
    /// </summary>
    public void CepiChange()
    {
        ManagerObj();
        Main.Cepi++;
        Main.Money = Main.Money - i;
        PanelPodtvCepi.SetActive(false);
        ManagerObj();
    }

    public void CloseVibortrass()
    {
        ManagerObj();
        PanelVibortrass.SetActive(false);
    }
    /// <summary>
    /// Closes the in-run menu. During a run (finish false) it resumes by clearing pauza and
    /// inGarage, so FixedUpdate drives again. After VGARAGE, finish is true and both flags are left
    /// as they are.
    /// </summary>
    public void CloseMENU()
    {
        if (Main.finish == false)
        {
            Main.pauza = false;
            inGarage = false;
        }
        ManagerObj();
        PanelVGarag.SetActive(false);
    }
    public void ClosePanelInstr()
    {
        ManagerObj();
        PanelINSTRUMENTI.SetActive(false);
    }
    public void ClosePanelPokraska()
    {
        ManagerObj();
        PanelPOKRASKA.SetActive(false);
    }
    public void ShowPanelInstrumentov()
    {
        ManagerObj();
        PanelINSTRUMENTI.SetActive(true);
    }
    public void ShowPanelPokraska()
    {
        ManagerObj();
        PanelPOKRASKA.SetActive(true);
    }
    // Cepi
    public void UstanovitCepi()
    {
        // Fits the chains when owned: shows all fourteen chain objects and adds 650, 850 or 1100
        // to Main.Maxspeed for Kpp 0, 1 or 2. Maxspeed is the lower clamp bound of the rear motor
        // speed, so raising it narrows how far negative that speed can go while accelerating.
        if (Main.Cepi > 0)
        {
            cepiP1.SetActive(true);
            cepiP2.SetActive(true);
            cepiP3.SetActive(true);
            cepiP4.SetActive(true);
            cepiP5.SetActive(true);
            cepiP6.SetActive(true);
            cepiP7.SetActive(true);
            cepiZ1.SetActive(true);
            cepiZ2.SetActive(true);
            cepiZ3.SetActive(true);
            cepiZ4.SetActive(true);
            cepiZ5.SetActive(true);
            cepiZ6.SetActive(true);
            cepiZ7.SetActive(true);
            switch (Main.Kpp)
            {
                case 0:
                    Main.Maxspeed = Main.Maxspeed + 650f;
                    break;
                case 1:
                    Main.Maxspeed = Main.Maxspeed + 850f;
                    break;
                case 2:
                    Main.Maxspeed = Main.Maxspeed + 1100f;
                    break;
            }
        }
        CloseCepiButton.SetActive(true);
        CepiButton.SetActive(false);
        // CepiBool tells VGARAGE to call SnyatCepi when the player returns to the garage.
        CepiBool = true;
        ManagerObj();
    }
    /// <summary>
    /// Takes the chains off and subtracts the amount chosen by the current Main.Kpp from
    /// Main.Maxspeed. This matches what UstanovitCepi added only if Kpp has not changed in between,
    /// which VGARAGE ensures by calling this before the shop opens.
    /// </summary>
    public void SnyatCepi()
    {
        cepiP1.SetActive(false);
        cepiP2.SetActive(false);
        cepiP3.SetActive(false);
        cepiP4.SetActive(false);
        cepiP5.SetActive(false);
        cepiP6.SetActive(false);
        cepiP7.SetActive(false);
        cepiZ1.SetActive(false);
        cepiZ2.SetActive(false);
        cepiZ3.SetActive(false);
        cepiZ4.SetActive(false);
        cepiZ5.SetActive(false);
        cepiZ6.SetActive(false);
        cepiZ7.SetActive(false);
        switch (Main.Kpp)
        {
            case 0:
                Main.Maxspeed = Main.Maxspeed - 650f;
                break;
            case 1:
                Main.Maxspeed = Main.Maxspeed - 850f;
                break;
            case 2:
                Main.Maxspeed = Main.Maxspeed - 1100f;
                break;
        }
        CepiButton.SetActive(true);
        CloseCepiButton.SetActive(false);
        CepiBool = false;
        ManagerObj();
    }
    // Магазинские вещи
    // цвета и кузова
    public void PredprosmotrColor(int color)
    {
        // Previews a paint colour at a fixed price of 15000. When affordable, it saves the old
        // colour in curcolor and writes the new one into Main.Color at once, so the closing
        // ManagerObj shows it before payment. Hiding the four colour buttons stops a second
        // preview from overwriting curcolor.
        PanelPodtvColor.SetActive(true);
        i = 15000;
        if (Main.Money >= i)
        {
            if (Main.Language == "rus")
            {
                Colortext.text = "Вы подтверждаете покраску за " + i.ToString() + " монет?";
            }
            else
            {
                Colortext.text = "Are you sure, you want to repaint the car? The paint costs " + i.ToString() + " coins?";
            }


            curcolor = Main.Color;
            Main.Color = color;
            BuyColor1Button.SetActive(false);
            BuyColor2Button.SetActive(false);
            BuyColor3Button.SetActive(false);
            BuyColor4Button.SetActive(false);
            ButtonPodtvColor.SetActive(true);
        }
        else
        {
            if (Main.Language == "rus")
            {
                Colortext.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
            }
            else
            {
                Colortext.text = "Not enough money, you need " + i.ToString() + " coins";
            }

            // Not affordable: Main.Color is left as it is and the confirm button is hidden, so
            // only cancelling is possible.
            curcolor = Main.Color;
            ButtonPodtvColor.SetActive(false);
        }
        ManagerObj();
    }
    /// <summary>
    /// Cancels a preview by restoring the saved colour; no money changes.
    /// </summary>
    public void OtmenaColor()
    {
        Main.Color = curcolor;
        BuyColor1Button.SetActive(true);
        BuyColor2Button.SetActive(true);
        BuyColor3Button.SetActive(true);
        BuyColor4Button.SetActive(true);
        PanelPodtvColor.SetActive(false);
        ManagerObj();
    }


    /// <summary>
    /// Prices the next body from Main.Kuzov: 5000, 15000, 35000, 80000, 120000 or 200000 for levels
    /// 0–5. At level 6 no case matches and i keeps the last price set, but ManagerObj hides the buy
    /// button at that level.
    /// </summary>
    public void SmenaKuzovPredv()
    {
        PanelPodtvKuzov.SetActive(true);
        switch (Main.Kuzov)
        {
            case 0:
                i = 5000;
                break;
            case 1:
                i = 15000;
                break;
            case 2:
                i = 35000;
                break;
            case 3:
                i = 80000;
                break;
            case 4:
                i = 120000;
                break;
            case 5:
                i = 200000;
                break;
        }
        if (Main.Money >= i)
        {
            if (Main.Language=="rus")
            {
                Kuzovtext.text = "Новый кузов позволит произвести тюнинг автомобиля и установить новые крутые запчасти. Вы подтверждаете покупку кузова за " + i.ToString() + " монет?";
            }
            else
            {
                Kuzovtext.text = "If you buy a new body, you can improve your car. Are you sure, you want to buy? The body costs " + i.ToString() + " coins?";
            }
            
            ButtonPodtvKuzov.SetActive(true);
        }
        else
        {
            if (Main.Language == "rus")
            {
                Kuzovtext.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
            }
            else
            {
                Kuzovtext.text = "Not enough money, you need " + i.ToString() + " coins";
            }
            ButtonPodtvKuzov.SetActive(false);
        }
        ManagerObj();
    }
    public void OtmenaKuzov()
    {
        ManagerObj();
        PanelPodtvKuzov.SetActive(false);
    }

    /// <summary>
    /// Prices the next struts: 10000, 30000, 70000 or 150000 for levels 0–3.
    /// </summary>
    public void SmenaStoikaPredv()
    {
        PanelPodtvStoika.SetActive(true);
        switch (Main.Stoiki)
        {
            case 0:
                i = 10000;
                break;
            case 1:
                i = 30000;
                break;
            case 2:
                i = 70000;
                break;
            case 3:
                i = 150000;
                break;
        }

        // Struts need a body above their current level, and two steps need more. From level 2 the
        // body must be at least 4, and from level 3 it must be 6. Example: Stoiki 2 with Kuzov 3
        // passes the first test but shows the body message.
        if (Main.Kuzov > Main.Stoiki)
        {
            if (Main.Stoiki == 2)
            {
                if (Main.Kuzov > 3)
                {
                    if (Main.Money >= i)
                    {
                        if (Main.Language == "rus")
                        {
                            Stoikatext.text = "Новые стойки амортизаторов позволят установить колеса большего диаметра. Вы подтверждаете покупку стоек за " + i.ToString() + " монет?";
                        }
                        else
                        {
                            Stoikatext.text = "New shock absorber struts will improve wheels. Are you sure, you want to buy? The shock absorber struts cost " + i.ToString() + " coins?";
                        }
                        ButtonPodtvStoika.SetActive(true);
                    }
                    else
                    {
                        if (Main.Language == "rus")
                        {
                            Stoikatext.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                        }
                        else
                        {
                            Stoikatext.text = "Not enough money, you need " + i.ToString() + " coins";
                        }
                        ButtonPodtvStoika.SetActive(false);
                    }
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        Stoikatext.text = "Улучшите кузов";
                    }
                    else
                    {
                        Stoikatext.text = "You have to improve the bodywork";
                    }
                    ButtonPodtvStoika.SetActive(false);
                }

            }
            else if (Main.Stoiki > 2)
            {
                if (Main.Kuzov > 5)
                {
                    if (Main.Money >= i)
                    {
                        if (Main.Language == "rus")
                        {
                            Stoikatext.text = "Новые стойки амортизаторов позволят установить колеса большего диаметра. Вы подтверждаете покупку стоек за " + i.ToString() + " монет?";
                        }
                        else
                        {
                            Stoikatext.text = "New shock absorber struts will improve wheels. Are you sure, you want to buy? The shock absorber struts cost " + i.ToString() + " coins?";
                        }
                        ButtonPodtvStoika.SetActive(true);
                    }
                    else
                    {
                        if (Main.Language == "rus")
                        {
                            Stoikatext.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                        }
                        else
                        {
                            Stoikatext.text = "Not enough money, you need " + i.ToString() + " coins";
                        }
                        ButtonPodtvStoika.SetActive(false);
                    }
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        Stoikatext.text = "Улучшите кузов";
                    }
                    else
                    {
                        Stoikatext.text = "You have to improve the bodywork";
                    }
                    ButtonPodtvStoika.SetActive(false);
                }
            }
            else if (Main.Stoiki < 2)
            {
                if (Main.Money >= i)
                {
                    if (Main.Language == "rus")
                    {
                        Stoikatext.text = "Амортизаторы улучшат устойчивость автомобиля и позволят установить колеса большего диаметра. Вы подтверждаете покупку стоек за " + i.ToString() + " монет?";
                    }
                    else
                    {
                        Stoikatext.text = "New shock absorber struts will improve wheels. Are you sure, you want to buy? The shock absorber struts cost " + i.ToString() + " coins?";
                    }
                    ButtonPodtvStoika.SetActive(true);
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        Stoikatext.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                    }
                    else
                    {
                        Stoikatext.text = "Not enough money, you need " + i.ToString() + " coins";
                    }
                    ButtonPodtvStoika.SetActive(false);
                }

            }

        }
        else
        {
            if (Main.Language == "rus")
            {
                Stoikatext.text = "Улучшите кузов";
            }
            else
            {
                Stoikatext.text = "You have to improve the bodywork";
            }
            ButtonPodtvStoika.SetActive(false);
        }
        ManagerObj();
    }
    public void OtmenaStoikaPredv()
    {
        ManagerObj();
        PanelPodtvStoika.SetActive(false);
    }

    public void SmenaKolesoPredv()
    {

        PanelPodtvKoleso.SetActive(true);

        // Each wheel level has its own price and prerequisites. Level 0 needs only 5000; level 1
        // needs body 1 (15000); level 2 needs body 2 and struts 1 (35000); level 3 needs body 3
        // and struts 2 (80000); level 4 needs body 4 and struts 3 (120000); level 5 needs struts 4
        // (200000). The body is checked before the struts, so its message wins.
        switch (Main.Koleso)
        {
            case 0:
                i = 5000;
                if (Main.Money >= i)
                {
                    if (Main.Language == "rus")
                    {
                        Kolesotext.text = "Новые колеса улучшат проходимость. Вы подтверждаете покупку колес за " + i.ToString() + " монет?";
                    }
                    else
                    {
                        Kolesotext.text = "New wheels will improve passability. Are you sure, you want to buy? New wheels cost " + i.ToString() + " coins?";
                    }
                    ButtonPodtvKoleso.SetActive(true);
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        Kolesotext.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                    }
                    else
                    {
                        Kolesotext.text = "Not enough money, you need " + i.ToString() + " coins";
                    }
                    ButtonPodtvKoleso.SetActive(false);
                }
                break;
            case 1:
                i = 15000;
                if (Main.Kuzov > 0)
                {
                    if (Main.Money >= i)
                    {
                        if (Main.Language == "rus")
                        {
                            Kolesotext.text = "Новые колеса улучшат проходимость. Вы подтверждаете покупку колес за " + i.ToString() + " монет?";
                        }
                        else
                        {
                            Kolesotext.text = "New wheels will improve passability. Are you sure, you want to buy? New wheels cost " + i.ToString() + " coins?";
                        }
                        ButtonPodtvKoleso.SetActive(true);
                    }
                    else
                    {
                        if (Main.Language == "rus")
                        {
                            Kolesotext.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                        }
                        else
                        {
                            Kolesotext.text = "Not enough money, you need " + i.ToString() + " coins";
                        }
                        ButtonPodtvKoleso.SetActive(false);
                    }
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        Kolesotext.text = "Улучшите кузов";
                    }
                    else
                    {
                        Kolesotext.text = "You have to improve the bodywork";
                    }
                    ButtonPodtvKoleso.SetActive(false);
                }
                break;
            case 2:
                i = 35000;
                if (Main.Kuzov > 1)
                {
                    if (Main.Stoiki > 0)
                    {
                        if (Main.Money >= i)
                        {
                            if (Main.Language == "rus")
                            {
                                Kolesotext.text = "Новые колеса улучшат проходимость. Вы подтверждаете покупку колес за " + i.ToString() + " монет?";
                            }
                            else
                            {
                                Kolesotext.text = "New wheels will improve passability. Are you sure, you want to buy? New wheels cost " + i.ToString() + " coins?";
                            }
                            ButtonPodtvKoleso.SetActive(true);
                        }
                        else
                        {
                            if (Main.Language == "rus")
                            {
                                Kolesotext.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                            }
                            else
                            {
                                Kolesotext.text = "Not enough money, you need " + i.ToString() + " coins";
                            }
                            ButtonPodtvKoleso.SetActive(false);
                        }
                    }
                    else
                    {
                        if (Main.Language == "rus")
                        {
                            Kolesotext.text = "Улучшите стойки амортизаторов";
                        }
                        else
                        {
                            Kolesotext.text = "You need to improve the shock absorber racks";
                        }
                        ButtonPodtvKoleso.SetActive(false);
                    }
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        Kolesotext.text = "Улучшите кузов";
                    }
                    else
                    {
                        Kolesotext.text = "You have to improve the bodywork";
                    }
                    ButtonPodtvKoleso.SetActive(false);
                }
                break;
            case 3:
                i = 80000;
                if (Main.Kuzov > 2)
                {
                    if (Main.Stoiki > 1)
                    {
                        if (Main.Money >= i)
                        {
                            if (Main.Language == "rus")
                            {
                                Kolesotext.text = "Новые колеса улучшат проходимость. Вы подтверждаете покупку колес за " + i.ToString() + " монет?";
                            }
                            else
                            {
                                Kolesotext.text = "New wheels will improve passability. Are you sure, you want to buy? New wheels cost " + i.ToString() + " coins?";
                            }
                            ButtonPodtvKoleso.SetActive(true);
                        }
                        else
                        {
                            if (Main.Language == "rus")
                            {
                                Kolesotext.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                            }
                            else
                            {
                                Kolesotext.text = "Not enough money, you need " + i.ToString() + " coins";
                            }
                            ButtonPodtvKoleso.SetActive(false);
                        }
                    }
                    else
                    {
                        if (Main.Language == "rus")
                        {
                            Kolesotext.text = "Улучшите стойки амортизаторов";
                        }
                        else
                        {
                            Kolesotext.text = "You need to improve the shock absorber racks";
                        }
                        ButtonPodtvKoleso.SetActive(false);
                    }
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        Kolesotext.text = "Улучшите кузов";
                    }
                    else
                    {
                        Kolesotext.text = "You have to improve the bodywork";
                    }
                    ButtonPodtvKoleso.SetActive(false);
                }
                break;
            case 4:
                i = 120000;
                if (Main.Kuzov > 3)
                {
                    if (Main.Stoiki > 2)
                    {
                        if (Main.Money >= i)
                        {
                            if (Main.Language == "rus")
                            {
                                Kolesotext.text = "Новые колеса улучшат проходимость. Вы подтверждаете покупку колес за " + i.ToString() + " монет?";
                            }
                            else
                            {
                                Kolesotext.text = "New wheels will improve passability. Are you sure, you want to buy? New wheels cost " + i.ToString() + " coins?";
                            }
                            ButtonPodtvKoleso.SetActive(true);
                        }
                        else
                        {
                            if (Main.Language == "rus")
                            {
                                Kolesotext.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                            }
                            else
                            {
                                Kolesotext.text = "Not enough money, you need " + i.ToString() + " coins";
                            }
                            ButtonPodtvKoleso.SetActive(false);
                        }
                    }
                    else
                    {
                        if (Main.Language == "rus")
                        {
                            Kolesotext.text = "Улучшите стойки амортизаторов";
                        }
                        else
                        {
                            Kolesotext.text = "You need to improve the shock absorber racks";
                        }
                        ButtonPodtvKoleso.SetActive(false);
                    }
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        Kolesotext.text = "Улучшите кузов";
                    }
                    else
                    {
                        Kolesotext.text = "You have to improve the bodywork";
                    }
                    ButtonPodtvKoleso.SetActive(false);
                }
                break;
            case 5:
                i = 200000;
                if (Main.Stoiki > 3)
                {
                    if (Main.Money >= i)
                    {
                        if (Main.Language == "rus")
                        {
                            Kolesotext.text = "Новые колеса улучшат проходимость. Вы подтверждаете покупку колес за " + i.ToString() + " монет?";
                        }
                        else
                        {
                            Kolesotext.text = "New wheels will improve passability. Are you sure, you want to buy? New wheels cost " + i.ToString() + " coins?";
                        }
                        ButtonPodtvKoleso.SetActive(true);
                    }
                    else
                    {
                        if (Main.Language == "rus")
                        {
                            Kolesotext.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                        }
                        else
                        {
                            Kolesotext.text = "Not enough money, you need " + i.ToString() + " coins";
                        }
                        ButtonPodtvKoleso.SetActive(false);
                    }
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        Kolesotext.text = "Улучшите стойки амортизаторов";
                    }
                    else
                    {
                        Kolesotext.text = "You need to improve the shock absorber racks";
                    }
                    ButtonPodtvKoleso.SetActive(false);
                }
                break;
        }
        ManagerObj();
    }
    public void OtmenaKolesoPredv()
    {
        PanelPodtvKoleso.SetActive(false);
        ManagerObj();
    }

    public void SmenaTormozPredv()
    {
        PanelPodtvTormoz.SetActive(true);
        // Brakes need better wheels: level 0 costs 30000 and needs wheel level 2, level 1 costs
        // 100000 and needs wheel level 4.
        switch (Main.Tormoz)
        {
            case 0:
                i = 30000;
                if (Main.Koleso > 1)
                {
                    if (Main.Money >= i)
                    {
                        if (Main.Language == "rus")
                        {
                            Tormoztext.text = "Покупка улучшит торможение машины. Вы подтверждаете покупку тормозных дисков за " + i.ToString() + " монет?";
                        }
                        else
                        {
                            Tormoztext.text = "New brake discs will allow you to stop more efficiently.. Are you sure, you want to buy? New brake discs cost " + i.ToString() + " coins?";
                        }
                        ButtonPodtvTormoz.SetActive(true);
                    }
                    else
                    {
                        if (Main.Language == "rus")
                        {
                            Tormoztext.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                        }
                        else
                        {
                            Tormoztext.text = "Not enough money, you need " + i.ToString() + " coins";
                        }
                        ButtonPodtvTormoz.SetActive(false);
                    }
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        Tormoztext.text = "Улучшите колеса";
                    }
                    else
                    {
                        Tormoztext.text = "You need to buy new wheels";
                    }
                    ButtonPodtvTormoz.SetActive(false);
                }
                break;
            case 1:
                i = 100000;
                if (Main.Koleso > 3)
                {
                    if (Main.Money >= i)
                    {
                        if (Main.Language == "rus")
                        {
                            Tormoztext.text = "Покупка улучшит торможение машины. Вы подтверждаете покупку тормозных дисков за " + i.ToString() + " монет?";
                        }
                        else
                        {
                            Tormoztext.text = "New brake discs will allow you to stop more efficiently. Are you sure, you want to buy? New brake discs cost " + i.ToString() + " coins?";
                        }
                        ButtonPodtvTormoz.SetActive(true);
                    }
                    else
                    {
                        if (Main.Language == "rus")
                        {
                            Tormoztext.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                        }
                        else
                        {
                            Tormoztext.text = "Not enough money, you need " + i.ToString() + " coins";
                        }
                        ButtonPodtvTormoz.SetActive(false);
                    }
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        Tormoztext.text = "Улучшите колеса";
                    }
                    else
                    {
                        Tormoztext.text = "You need to buy new wheels";
                    }
                    ButtonPodtvTormoz.SetActive(false);
                }
                break;
        }
        ManagerObj();
    }
    public void OtmenaTormozPredv()
    {
        PanelPodtvTormoz.SetActive(false);
        ManagerObj();
    }

    public void SmenaDvsPredv()
    {
        PanelPodtvDvs.SetActive(true);
        // Engine prices are 50000, 100000 and 200000 for levels 0–2.
        switch (Main.Dvs)
        {
            case 0:
                i = 50000;
                break;
            case 1:
                i = 100000;
                break;
            case 2:
                i = 200000;
                break;

        }

        // The body must be at least two levels ahead of the engine: Dvs 0 needs Kuzov 2, and Dvs 2
        // needs Kuzov 4.
        if (Main.Kuzov > Main.Dvs + 1)
        {
            if (Main.Money >= i)
            {
                if (Main.Language == "rus")
                {
                    DvsText.text = "Новый двигатель увеличит ускорение. Вы подтверждаете покупку двигателя за " + i.ToString() + " монет?";
                }
                else
                {
                    DvsText.text = "The new engine will improve acceleration. Are you sure, you want to buy? New engine costs " + i.ToString() + " coins?";
                }
                ButtonPodtvDvs.SetActive(true);
            }
            else
            {
                if (Main.Language == "rus")
                {
                    DvsText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                }
                else
                {
                    DvsText.text = "Not enough money, you need " + i.ToString() + " coins";
                }
                ButtonPodtvDvs.SetActive(false);
            }
        }
        else
        {
            if (Main.Language == "rus")
            {
                DvsText.text = "Улучшите кузов";
            }
            else
            {
                DvsText.text = "You have to improve the bodywork";
            }
            ButtonPodtvDvs.SetActive(false);
        }
        ManagerObj();
    }
    public void OtmenaDvsPredv()
    {
        PanelPodtvDvs.SetActive(false);
        ManagerObj();
    }

    public void SmenaKppPredv()
    {
        PanelPodtvKpp.SetActive(true);
        // Gearbox level 0 costs 50000 and needs body 2; level 1 costs 100000 and needs body 4.
        switch (Main.Kpp)
        {
            case 0:
                i = 50000;
                if (Main.Kuzov > 1)
                {
                    if (Main.Money >= i)
                    {
                        if (Main.Language == "rus")
                        {
                            KppText.text = "Улучшенная коробка передач повысит максимальную скорость. Вы подтверждаете покупку коробки передач за " + i.ToString() + " монет?";
                        }
                        else
                        {
                            KppText.text = "The new gearbox will increase the maximum speed. Are you sure, you want to buy? New gearbox costs " + i.ToString() + " coins?";
                        }
                        ButtonPodtvKpp.SetActive(true);
                    }
                    else
                    {
                        if (Main.Language == "rus")
                        {
                            KppText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                        }
                        else
                        {
                            KppText.text = "Not enough money, you need " + i.ToString() + " coins";
                        }
                        ButtonPodtvKpp.SetActive(false);
                    }
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        KppText.text = "Улучшите кузов";
                    }
                    else
                    {
                        KppText.text = "You have to improve the bodywork";
                    }
                    ButtonPodtvKpp.SetActive(false);
                }
                break;
            case 1:
                i = 100000;
                if (Main.Kuzov > 3)
                {
                    if (Main.Money >= i)
                    {
                        if (Main.Language == "rus")
                        {
                            KppText.text = "Улучшенная коробка передач повысит максимальную скорость. Вы подтверждаете покупку коробки передач за " + i.ToString() + " монет?";
                        }
                        else
                        {
                            KppText.text = "The new gearbox will increase the maximum speed. Are you sure, you want to buy? New gearbox costs " + i.ToString() + " coins?";
                        }
                        ButtonPodtvKpp.SetActive(true);
                    }
                    else
                    {
                        if (Main.Language == "rus")
                        {
                            KppText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                        }
                        else
                        {
                            KppText.text = "Not enough money, you need " + i.ToString() + " coins";
                        }
                        ButtonPodtvKpp.SetActive(false);
                    }
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        KppText.text = "Улучшите кузов";
                    }
                    else
                    {
                        KppText.text = "You have to improve the bodywork";
                    }
                    ButtonPodtvKpp.SetActive(false);
                }
                break;
        }
        ManagerObj();
    }
    public void OtmenaKppPredv()
    {
        PanelPodtvKpp.SetActive(false);
        ManagerObj();
    }

    public void SmenaVihlopPredv()
    {
        PanelPodtvVihlop.SetActive(true);
        // Exhaust level 0 costs 5000 with no prerequisite; levels 1, 2 and 3 cost 15000, 35000 and
        // 80000 and need engine levels 1, 2 and 3.
        switch (Main.Vihlops)
        {
            case 0:
                i = 5000;
                if (Main.Money >= i)
                {
                    if (Main.Language == "rus")
                    {
                        VihlopText.text = "Улучшенная выхлопная система увеличит ускорение. Вы подтверждаете покупку выхлопной системы за " + i.ToString() + " монет?";
                    }
                    else
                    {
                        VihlopText.text = "A new exhaust system will improve acceleration. Are you sure, you want to buy? New exhaust system costs " + i.ToString() + " coins?";
                    }
                    ButtonPodtvVihlop.SetActive(true);
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        VihlopText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                    }
                    else
                    {
                        VihlopText.text = "Not enough money, you need " + i.ToString() + " coins";
                    }
                    ButtonPodtvVihlop.SetActive(false);
                }
                break;
            case 1:
                i = 15000;
                if (Main.Dvs > 0)
                {
                    if (Main.Money >= i)
                    {
                        if (Main.Language == "rus")
                        {
                            VihlopText.text = "Улучшенная выхлопная система увеличит ускорение. Вы подтверждаете покупку выхлопной системы за " + i.ToString() + " монет?";
                        }
                        else
                        {
                            VihlopText.text = "A new exhaust system will improve acceleration. Are you sure, you want to buy? New exhaust system costs " + i.ToString() + " coins?";
                        }
                        ButtonPodtvVihlop.SetActive(true);

                    }
                    else
                    {
                        if (Main.Language == "rus")
                        {
                            VihlopText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                        }
                        else
                        {
                            VihlopText.text = "Not enough money, you need " + i.ToString() + " coins";
                        }
                        ButtonPodtvVihlop.SetActive(false);
                    }
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        VihlopText.text = "Улучшите двигатель";
                    }
                    else
                    {
                        VihlopText.text = "You have to improve the engine.";
                    }
                    ButtonPodtvVihlop.SetActive(false);
                }
                break;
            case 2:
                i = 35000;
                if (Main.Dvs > 1)
                {
                    if (Main.Money >= i)
                    {
                        if (Main.Language == "rus")
                        {
                            VihlopText.text = "Улучшенная выхлопная система увеличит ускорение. Вы подтверждаете покупку выхлопной системы за " + i.ToString() + " монет?";
                        }
                        else
                        {
                            VihlopText.text = "A new exhaust system will improve acceleration. Are you sure, you want to buy? New exhaust system costs " + i.ToString() + " coins?";
                        }
                        ButtonPodtvVihlop.SetActive(true);

                    }
                    else
                    {
                        if (Main.Language == "rus")
                        {
                            VihlopText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                        }
                        else
                        {
                            VihlopText.text = "Not enough money, you need " + i.ToString() + " coins";
                        }
                        ButtonPodtvVihlop.SetActive(false);
                    }
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        VihlopText.text = "Улучшите двигатель";
                    }
                    else
                    {
                        VihlopText.text = "You have to improve the engine.";
                    }
                    ButtonPodtvVihlop.SetActive(false);
                }
                break;
            case 3:
                i = 80000;
                if (Main.Dvs > 2)
                {
                    if (Main.Money >= i)
                    {
                        if (Main.Language == "rus")
                        {
                           VihlopText.text = "Улучшенная выхлопная система увеличит ускорение. Вы подтверждаете покупку выхлопной системы за " + i.ToString() + " монет?";
                        }
                        else
                        {
                            VihlopText.text = "A new exhaust system will improve acceleration. Are you sure, you want to buy? New exhaust system costs " + i.ToString() + " coins?";
                        }
                        ButtonPodtvVihlop.SetActive(true);

                    }
                    else
                    {
                        if (Main.Language == "rus")
                        {
                            VihlopText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                        }
                        else
                        {
                            VihlopText.text = "Not enough money, you need " + i.ToString() + " coins";
                        }
                        ButtonPodtvVihlop.SetActive(false);
                    }
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        VihlopText.text = "Улучшите двигатель";
                    }
                    else
                    {
                        VihlopText.text = "You have to improve the engine.";
                    }
                    ButtonPodtvVihlop.SetActive(false);
                }

                break;
        }
        ManagerObj();
    }
    public void OtmenaVihlopPredv()
    {
        PanelPodtvVihlop.SetActive(false);
        ManagerObj();
    }

    public void SmenaZabornikPredv()
    {
        PanelPodtvZabornik.SetActive(true);
        // Intake levels 0 and 1 cost 5000 and 15000 with no prerequisite; levels 2, 3 and 4 cost
        // 35000, 80000 and 120000 and need engine levels 1, 2 and 3.
        switch (Main.Zaborniks)
        {
            case 0:
                i = 5000;
                if (Main.Money >= i)
                {
                    if (Main.Language == "rus")
                    {
                        ZabornikText.text = "Воздухозаборник увеличит ускорение. Вы подтверждаете покупку воздухазаборника за " + i.ToString() + " монет?";
                    }
                    else
                    {
                        ZabornikText.text = "The new air intake system will increase the acceleration. Are you sure, you want to buy? New air intake system costs " + i.ToString() + " coins?";
                    }
                    ButtonPodtvZabornik.SetActive(true);

                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        ZabornikText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                    }
                    else
                    {
                        ZabornikText.text = "Not enough money, you need " + i.ToString() + " coins";
                    }
                    ButtonPodtvZabornik.SetActive(false);
                }
                break;
            case 1:
                i = 15000;
                if (Main.Money >= i)
                {
                    if (Main.Language == "rus")
                    {
                        ZabornikText.text = "Воздухозаборник увеличит ускорение. Вы подтверждаете покупку воздухазаборника за " + i.ToString() + " монет?";
                    }
                    else
                    {
                        ZabornikText.text = "The new air intake system will increase the acceleration. Are you sure, you want to buy? New air intake system costs " + i.ToString() + " coins?";
                    }
                    ButtonPodtvZabornik.SetActive(true);

                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        ZabornikText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                    }
                    else
                    {
                        ZabornikText.text = "Not enough money, you need " + i.ToString() + " coins";
                    }
                    ButtonPodtvZabornik.SetActive(false);
                }
                break;
            case 2:
                i = 35000;
                if (Main.Dvs > 0)
                {
                    if (Main.Money >= i)
                    {
                        if (Main.Language == "rus")
                        {
                            ZabornikText.text = "Воздухозаборник увеличит ускорение. Вы подтверждаете покупку воздухазаборника за " + i.ToString() + " монет?";
                        }
                        else
                        {
                            ZabornikText.text = "The new air intake system will increase the acceleration. Are you sure, you want to buy? New air intake system costs " + i.ToString() + " coins?";
                        }
                        ButtonPodtvZabornik.SetActive(true);

                    }
                    else
                    {
                        if (Main.Language == "rus")
                        {
                            ZabornikText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                        }
                        else
                        {
                            ZabornikText.text = "Not enough money, you need " + i.ToString() + " coins";
                        }
                        ButtonPodtvZabornik.SetActive(false);
                    }
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        ZabornikText.text = "Улучшите двигатель";
                    }
                    else
                    {
                        ZabornikText.text = "You have to improve the engine.";
                    }
                    ButtonPodtvZabornik.SetActive(false);
                }
                break;
            case 3:
                i = 80000;
                if (Main.Dvs > 1)
                {
                    if (Main.Money >= i)
                    {
                        if (Main.Language == "rus")
                        {
                            ZabornikText.text = "Воздухозаборник увеличит ускорение. Вы подтверждаете покупку воздухазаборника за " + i.ToString() + " монет?";
                        }
                        else
                        {
                            ZabornikText.text = "The new air intake system will increase the acceleration. Are you sure, you want to buy? New air intake system costs " + i.ToString() + " coins?";
                        }
                        ButtonPodtvZabornik.SetActive(true);

                    }
                    else
                    {
                        if (Main.Language == "rus")
                        {
                            ZabornikText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                        }
                        else
                        {
                            ZabornikText.text = "Not enough money, you need " + i.ToString() + " coins";
                        }
                        ButtonPodtvZabornik.SetActive(false);
                    }
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        ZabornikText.text = "Улучшите двигатель";
                    }
                    else
                    {
                        ZabornikText.text = "You have to improve the engine.";
                    }
                    ButtonPodtvZabornik.SetActive(false);
                }
                break;
            case 4:
                i = 120000;
                if (Main.Dvs > 2)
                {
                    if (Main.Money >= i)
                    {
                        if (Main.Language == "rus")
                        {
                            ZabornikText.text = "Воздухозаборник увеличит ускорение. Вы подтверждаете покупку воздухазаборника за " + i.ToString() + " монет?";
                        }
                        else
                        {
                            ZabornikText.text = "The new air intake system will increase the acceleration. Are you sure, you want to buy? New air intake system costs " + i.ToString() + " coins?";
                        }
                        ButtonPodtvZabornik.SetActive(true);

                    }
                    else
                    {
                        if (Main.Language == "rus")
                        {
                            ZabornikText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
                        }
                        else
                        {
                            ZabornikText.text = "Not enough money, you need " + i.ToString() + " coins";
                        }
                        ButtonPodtvZabornik.SetActive(false);
                    }
                }
                else
                {
                    if (Main.Language == "rus")
                    {
                        ZabornikText.text = "Улучшите двигатель";
                    }
                    else
                    {
                        ZabornikText.text = "You have to improve the engine.";
                    }
                    ButtonPodtvZabornik.SetActive(false);
                }
                break;

        }
        ManagerObj();
    }
    public void OtmenaZabornikPredv()
    {
        PanelPodtvZabornik.SetActive(false);
        ManagerObj();
    }

    /// <summary>
    /// Chains have a single fixed price of 5000, checked only against Main.Money.
    /// </summary>
    public void SmenaCepiPredv()
    {
        PanelPodtvCepi.SetActive(true);
        i = 5000;
        if (Main.Money >= i)
        {
            if (Main.Language == "rus")
            {
                CepiText.text = "Цепи позволят Вам проехать труднопроходимые места на трассе. Вы подтверждаете покупку цепей за " + i.ToString() + " монет?";
            }
            else
            {
                CepiText.text = "Chains on wheels will make it difficult to pass places on the track. Are you sure, you want to buy? Chains cost " + i.ToString() + " coins?";
            }
            ButtonPodtvCepi.SetActive(true);

        }
        else
        {
            if (Main.Language == "rus")
            {
                CepiText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
            }
            else
            {
                CepiText.text = "Not enough money, you need " + i.ToString() + " coins";
            }
            ButtonPodtvCepi.SetActive(false);
        }

        ManagerObj();
    }
    public void OtmenaCepiPredv()
    {
        PanelPodtvCepi.SetActive(false);
        ManagerObj();
    }

    /// <summary>
    /// The tool set costs 5000. Buying it unlocks every other buy button in ManagerObj.
    /// </summary>
    public void BuyInstrPredv()
    {
        PanelInstrPodtv.SetActive(true);
        i = 5000;
        if (Main.Money >= i)
        {
            if (Main.Language == "rus")
            {
                InstrText.text = "Инструмент позволит улучшить кузов, стойки амортизаторов, поменять колеса и установить заборник. Вы подтверждаете покупку за " + i.ToString() + " монет?";
            }
            else
            {
                InstrText.text = "The set of tools will improve the body, shock absorber struts, change the wheels and install an air intake system. Are you sure, you want to buy? Tools cost " + i.ToString() + " coins?";
            }
            ButtonInstrPodtv.SetActive(true);

        }
        else
        {
            if (Main.Language == "rus")
            {
                InstrText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
            }
            else
            {
                InstrText.text = "Not enough money, you need " + i.ToString() + " coins";
            }
            ButtonInstrPodtv.SetActive(false);
        }

        ManagerObj();
    }
    /// <summary>
    /// Adds the tool set, charges i and moves the garage background one step through Main.Garagfon.
    /// Every tool purchase does the same, so the background tracks how many tools have been bought.
    /// </summary>
    public void BuyInstrChange()
    {
        instr.SetActive(true);
        Main.Instrument++;
        Main.Money = Main.Money - i;
        Main.Garagfon++;
        PanelInstrPodtv.SetActive(false);
        ManagerObj();
    }
    public void OtmenaInstrPredv()
    {
        ManagerObj();
        PanelInstrPodtv.SetActive(false);
    }

    /// <summary>
    /// The lift costs 50000. It unlocks brakes and the gearbox and lifts the limit on strut
    /// upgrades past level 1.
    /// </summary>
    public void BuyPodiemnPredv()
    {
        PanelPodiemnPodtv.SetActive(true);
        i = 50000;
        if (Main.Money >= i)
        {
            if (Main.Language == "rus")
            {
                PodiemnText.text = "Подъемник позволит установить новые колеса, тормозные диски, еще улучшить стойки амортизаторов и заменить коробку передач. Вы подтверждаете покупку за " + i.ToString() + " монет?";
            }
            else
            {
                PodiemnText.text = "The lift will allow installing new wheels, brake discs, further improve the shock absorber struts and replace the gearbox. Are you sure, you want to buy? The lift costs " + i.ToString() + " coins?";
            }
            ButtonPodiemnPodtv.SetActive(true);

        }
        else
        {
            if (Main.Language == "rus")
            {
                PodiemnText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
            }
            else
            {
                PodiemnText.text = "Not enough money, you need " + i.ToString() + " coins";
            }
            ButtonPodiemnPodtv.SetActive(false);
        }

        ManagerObj();
    }
    /// <summary>
    /// The lift object is not switched here; the ManagerObj call shows it and hides the jack.
    /// </summary>
    public void BuyPodiemnChange()
    {
        Main.Podiemn++;
        Main.Money = Main.Money - i;
        Main.Garagfon++;
        PanelPodiemnPodtv.SetActive(false);
        ManagerObj();
    }
    public void OtmenaPodiemnPredv()
    {
        ManagerObj();
        PanelPodiemnPodtv.SetActive(false);
    }

    /// <summary>
    /// The welder costs 15000. It unlocks body upgrades past level 1 and the exhaust.
    /// </summary>
    public void BuySvarkaPredv()
    {
        PanelSvarkaPodtv.SetActive(true);
        i = 15000;
        if (Main.Money >= i)
        {
            if (Main.Language == "rus")
            {
                SvarkaText.text = "Сварочный аппарат позволит установить улучшенный кузов, заменить выхлопную систему. Вы подтверждаете покупку за " + i.ToString() + " монет?";
            }
            else
            {
                SvarkaText.text = "The welding machine will allow to install an improved body, replace the exhaust system. Are you sure, you want to buy? The welding machine costs " + i.ToString() + " coins?";
            }
            ButtonSvarkaPodtv.SetActive(true);

        }
        else
        {
            if (Main.Language == "rus")
            {
                SvarkaText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
            }
            else
            {
                SvarkaText.text = "Not enough money, you need " + i.ToString() + " coins";
            }
            ButtonSvarkaPodtv.SetActive(false);
        }

        ManagerObj();
    }
    public void BuySvarkaChange()
    {
        svarka.SetActive(true);
        Main.Svarka++;
        Main.Money = Main.Money - i;
        Main.Garagfon++;
        PanelSvarkaPodtv.SetActive(false);
        ManagerObj();
    }
    public void OtmenaSvarkaPredv()
    {

        PanelSvarkaPodtv.SetActive(false);
        ManagerObj();
    }

    /// <summary>
    /// The engine hoist costs 80000 and unlocks engine upgrades.
    /// </summary>
    public void BuyPodiemnDvsPredv()
    {
        PanelPodiemnDvsPodtv.SetActive(true);
        i = 80000;
        if (Main.Money >= i)
        {
            if (Main.Language == "rus")
            {
                PodiemnDvsText.text = "Подъемник двигателя позволит установить новый двигатель. Вы подтверждаете покупку за " + i.ToString() + " монет?";
            }
            else
            {
                PodiemnDvsText.text = "The engine hoist will allow the installation of a new engine. Are you sure, you want to buy? The engine hoist costs " + i.ToString() + " coins?";
            }
            ButtonPodiemnDvsPodtv.SetActive(true);

        }
        else
        {
            if (Main.Language == "rus")
            {
                PodiemnDvsText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
            }
            else
            {
                PodiemnDvsText.text = "Not enough money, you need " + i.ToString() + " coins";
            }
            ButtonPodiemnDvsPodtv.SetActive(false);
        }

        ManagerObj();
    }
    public void BuyPodiemnDvsChange()
    {

        podiemnDvs.SetActive(true);
        Main.PodiemnDvs++;
        Main.Money = Main.Money - i;
        Main.Garagfon++;
        ManagerObj();
        PanelPodiemnDvsPodtv.SetActive(false);
    }
    public void OtmenaPodiemnDvsPredv()
    {

        PanelPodiemnDvsPodtv.SetActive(false);
        ManagerObj();
    }

    /// <summary>
    /// The compressor costs 30000 and unlocks the paint panel button.
    /// </summary>
    public void BuyKompressorPredv()
    {
        PanelKompresPodtv.SetActive(true);
        i = 30000;
        if (Main.Money >= i)
        {
            if (Main.Language == "rus")
            {
                KompressorText.text = "Компрессор позволит сменить окраску кузова. Вы подтверждаете покупку за " + i.ToString() + " монет?";
            }
            else
            {
                KompressorText.text = "The compressor will allow you to change the color of the body. Are you sure, you want to buy? The compressor costs " + i.ToString() + " coins?";
            }
            ButtonKompresPodtv.SetActive(true);

        }
        else
        {
            if (Main.Language == "rus")
            {
                KompressorText.text = "Недостаточно денег, вам нужно " + i.ToString() + " монет";
            }
            else
            {
                KompressorText.text = "Not enough money, you need " + i.ToString() + " coins";
            }
            ButtonKompresPodtv.SetActive(false);
        }

        ManagerObj();
    }
    public void BuyKompressorChange()
    {
        kompressor.SetActive(true);
        Main.Kompressor++;
        Main.Money = Main.Money - i;
        Main.Garagfon++;
        ManagerObj();
        PanelKompresPodtv.SetActive(false);
    }
    public void OtmenaKompressorPredv()
    {
        ManagerObj();
        PanelKompresPodtv.SetActive(false);
    }

    /// <summary>
    /// Hides checkpoint panel 1, 2 or 3; any other value only refreshes the view.
    /// </summary>
    public void ClosePanelChekIn(int chek)
    {

        switch (chek)
        {
            case 1:
                PanelChekIn.SetActive(false);
                break;

            case 2:
                PanelChekIn2.SetActive(false);
                break;
            case 3:
                PanelChekIn3.SetActive(false);
                break;
        }

        ManagerObj();
    }

    /// <summary>
    /// Clears all twenty colour overlays. ManagerObj calls it before turning on the one for the
    /// current body and colour.
    /// </summary>
    public void CloseAllColors()
    {
        color1k2.SetActive(false);
        color1k3.SetActive(false);
        color1k4.SetActive(false);
        color1k5.SetActive(false);
        color1k7.SetActive(false);
        color2k2.SetActive(false);
        color2k3.SetActive(false);
        color2k4.SetActive(false);
        color2k5.SetActive(false);
        color2k7.SetActive(false);
        color3k2.SetActive(false);
        color3k3.SetActive(false);
        color3k4.SetActive(false);
        color3k5.SetActive(false);
        color3k7.SetActive(false);
        color4k2.SetActive(false);
        color4k3.SetActive(false);
        color4k4.SetActive(false);
        color4k5.SetActive(false);
        color4k7.SetActive(false);
    }
    /// <summary>
    /// Zeroing the seven counters makes the following ManagerObj hide every NT object until its
    /// track is started again.
    /// </summary>
    public void UbratNakleyki()
    {
        Main.NT1 = 0;
        Main.NT2 = 0;
        Main.NT3 = 0;
        Main.NT4 = 0;
        Main.NT5 = 0;
        Main.NT6 = 0;
        Main.NT7 = 0;
        ManagerObj();
    }

    // выборы трассы и ее прохождения(высчитываем)
    public void ViborUrovnyaSlognosti (int trassa)
    {
        // Opens the pre-start panel for track 1–7; CloseVTrassa, which Gotrassa also calls, hides
        // them all again.
        switch (trassa)
        {
            case 1:
                PanelVTrassa1.SetActive(true);
                break;

            case 2:
                PanelVTrassa2.SetActive(true);
                break;
            case 3:
                PanelVTrassa3.SetActive(true);
                break;
            case 4:
                PanelVTrassa4.SetActive(true);
                break;
            case 5:
                PanelVTrassa5.SetActive(true);
                break;
            case 6:
                PanelVTrassa6.SetActive(true);
                break;
            case 7:
                PanelVTrassa7.SetActive(true);
                break;
        }
        ManagerObj();
    }
    /// <summary>
    /// Stores the chosen value in Main.Us.
    /// </summary>
    public void UrovenSlognosti(int uroven)
    {
        Main.Us = uroven;
        ManagerObj();
    }

    public void CloseVTrassa()
    {
        PanelVTrassa1.SetActive(false);
        PanelVTrassa2.SetActive(false);
        PanelVTrassa3.SetActive(false);
        PanelVTrassa4.SetActive(false);
        PanelVTrassa5.SetActive(false);
        PanelVTrassa6.SetActive(false);
        PanelVTrassa7.SetActive(false);
        ManagerObj();
    }
    
    //выход из игры
    public void QuitGames ()
    {
        ManagerObj();
        // Application.Quit has no effect when running inside the Unity editor.
        Application.Quit(); 
    }

    // реклама других игр
    public void MoreGames()
    {
        // Opens a fixed store page through Application.OpenURL; unlike the other callbacks it does
        // not call ManagerObj.
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio&hl=ru");
    }

    public void ShowSpravka()
    {
        ManagerObj();
        PanelSpravka.SetActive(true);
    }
    public void CloseSpravka()
    {
        ManagerObj();
        PanelSpravka.SetActive(false);
    }
    /// <summary>
    /// Each SSpravka method shows one of the five help pages and hides the other four, so exactly
    /// one page is visible after any of them.
    /// </summary>
    public void SSpravka1()
    {
        PSpravka1.SetActive(true);
        PSpravka2.SetActive(false);
        PSpravka3.SetActive(false);
        PSpravka4.SetActive(false);
        PSpravka5.SetActive(false);
        ManagerObj();
    }
    public void SSpravka2()
    {
        PSpravka1.SetActive(false);
        PSpravka2.SetActive(true);
        PSpravka3.SetActive(false);
        PSpravka4.SetActive(false);
        PSpravka5.SetActive(false);
        ManagerObj();
    }
    public void SSpravka3()
    {
        PSpravka1.SetActive(false);
        PSpravka2.SetActive(false);
        PSpravka3.SetActive(true);
        PSpravka4.SetActive(false);
        PSpravka5.SetActive(false);
        ManagerObj();
    }
    public void SSpravka4()
    {
        PSpravka1.SetActive(false);
        PSpravka2.SetActive(false);
        PSpravka3.SetActive(false);
        PSpravka4.SetActive(true);
        PSpravka5.SetActive(false);
        ManagerObj();
    }
    public void SSpravka5()
    {
        PSpravka1.SetActive(false);
        PSpravka2.SetActive(false);
        PSpravka3.SetActive(false);
        PSpravka4.SetActive(false);
        PSpravka5.SetActive(true);
        ManagerObj();
    }

    /// <summary>
    /// Only sets Main.sound and swaps the buttons. FixedUpdate reacts on its next step, restarting
    /// the engine sounds through l and s.
    /// </summary>
    public void SoundOn()
    {
        Main.sound = true;
        SoundOfButton.SetActive(true);
        ManagerObj();
        SoundOnButton.SetActive(false);
        
    }
    /// <summary>
    /// FixedUpdate pauses both engine sounds on its next step and sets l, so they restart when
    /// sound is turned back on.
    /// </summary>
    public void SoundOf()
    {
        Main.sound = false;
        SoundOnButton.SetActive(true);
        ManagerObj();
        SoundOfButton.SetActive(false);
    }

    public void ShowUnity ()
    {
    }

    /// <summary>
    /// Toggles between "rus" and "eng", and any other value becomes "rus". ManagerObj rewrites the
    /// static texts at once, but an open purchase panel keeps its text until its *Predv method runs
    /// again.
    /// </summary>
    public void ChangeLanguage ()
    {
        if (Main.Language == "rus")
        {
            Main.Language = "eng";
        }
        else
        {
            Main.Language = "rus";
        }
        ManagerObj();
    }

    /// <summary>
    /// Switches to rear drive: clears Main.razdatka, which FixedUpdate turns into zero front
    /// torque, and subtracts 300 from Main.Maxspeed. WD4VKL adds the same 300, so the two must
    /// alternate for Maxspeed to return to its base value; calling either one twice in a row shifts
    /// it by 600.
    /// </summary>
    public void WD2VKL ()
    {
        Main.razdatka = false;
        Main.Maxspeed = Main.Maxspeed - 300f;
        ManagerObj();
    }
    /// <summary>
    /// Switches to four-wheel drive: FixedUpdate gives the front motor 10000 torque from the next
    /// step, and the 300 added to Main.Maxspeed raises the lower clamp bound of the rear motor
    /// speed.
    /// </summary>
    public void WD4VKL ()
    {
        Main.razdatka = true;
        Main.Maxspeed = Main.Maxspeed + 300f;
        ManagerObj();
    }

}
