// What the player does in the garage: loading, saved progress, the garage, the shops, paint, stickers,
// help, sound, language, the share reward, quit and more games; then the shop's rules.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so every test runs Game's constructor and gets its
/// own PlayerPrefs file and a freshly loaded game scene; the tests also run one at a time, because
/// the scripts' statics and the engine's lists are shared.
/// </summary>
public class GarageTests : Game
{
    [Fact]
    public void LoadingScreenFillsItsBarUntilTheGameStands()
    {
        // The game scene that the constructor loaded is replaced by the loading scene 0, and
        // Scenes.New empties Scenes.objects, so the lookups below find the loading screen's
        // objects.
        AsyncOperation boot = SceneManager.LoadSceneAsync(0);
        while (!boot.isDone)
        {
            Engine.Frame();
        }
        Image bar = Scenes.objects["imgbar"].GetComponent<Image>();
        Text text = Scenes.objects["progresstext"].GetComponent<Text>();
        // The bar grows by one hundredth a frame: 51 frames give a fill of 0.51 and the text
        // "51%".
        Frames(51);
        Assert.Equal(0.51f, bar.fillAmount, 3);
        Assert.Equal("51%", text.text);
        // 100 more frames take the bar to 1 and "100%", and the game scene is built again:
        // MainCamera is back and imgbar has gone with the old Scenes.objects.
        Frames(100);
        Assert.Equal(1f, bar.fillAmount);
        Assert.Equal("100%", text.text);
        Assert.True(Scenes.objects.ContainsKey("MainCamera"));
        Assert.False(Scenes.objects.ContainsKey("imgbar"));
    }

    [Fact]
    public void ProgressSurvivesARestart()
    {
        // The share pays 50000 and the tool costs 5000, hence the 45000 below.
        share.SharePay();
        movecar.BuyInstrPredv();
        movecar.BuyInstrChange();
        movecar.ChangeLanguage();
        movecar.UrovenSlognosti(2);
        movecar.Gotrassa(3);
        // Restart sets every static back to its start value, so anything asserted afterwards was
        // read back from this test's PlayerPrefs file.
        Restart();
        Assert.Equal(45000, Main.Money);
        Assert.Equal(1, Main.Instrument);
        Assert.Equal(1, Main.Garagfon);
        Assert.Equal("eng", Main.Language);
        Assert.Equal(2, Main.Us);
        Assert.Equal(3, Main.Trassa);
        Assert.Equal(1, Main.NT3);
        Assert.True(Shown("instr"));
        Assert.True(Shown("NT3"));
        Assert.Equal("ENG", Text("LanguageText"));
    }

    [Fact]
    public void GarageBringsTheCarBackAndTheMenuPauses()
    {
        Assert.True(movecar.inGarage);
        Assert.True(Shown("PanelMagazin"));
        Assert.Equal("1", Text("UrKuz"));
        movecar.Gotrassa(1);
        // The car is moved well away from the garage, so the later assert that VGARAGE brings it
        // back has something to check.
        Car.transform.position = new Vector3(300, 4, 0);
        Assert.False(Scenes.objects["podiemnik1"].GetComponent<Animator>().GetBool("up"));
        movecar.OpenPanelVgarag();
        Assert.True(Main.pauza);
        Assert.True(Shown("PanelVGarag"));
        movecar.CloseMENU();
        Assert.False(Main.pauza);
        Assert.False(movecar.inGarage);
        Assert.False(Shown("PanelVGarag"));
        movecar.VGARAGE();
        // The car's place in the garage is the garagplace that Scenes gives Garagscript, (0.05,
        // 1), with z 0.
        Assert.Equal(new Vector3(0.05f, 1, 0), Car.transform.position);
        Assert.True(Scenes.objects["podiemnik1"].GetComponent<Animator>().GetBool("up"));
        Assert.True(Scenes.objects["domkrat1"].GetComponent<Animator>().GetBool("up"));
        Assert.False(Shown("trassaprefab1"));
        Assert.True(Shown("PanelMagazin"));
        Assert.False(Shown("GazButton"));
    }

    [Fact]
    public void ToolsShopTakesTheMoneyAndShowsTheInstrument()
    {
        movecar.BuyInstrPredv();
        // With the start money, the 5000 price is refused and the confirm button stays hidden.
        Assert.Equal("Недостаточно денег, вам нужно 5000 монет", Text("InstrText"));
        Assert.False(Shown("ButtonInstrPodtv"));
        // 7000 leaves 2000 after the 5000 tool.
        Main.Money = 7000;
        movecar.BuyInstrPredv();
        Assert.True(Shown("ButtonInstrPodtv"));
        movecar.BuyInstrChange();
        Assert.Equal(2000, Main.Money);
        Assert.Equal(1, Main.Instrument);
        Assert.True(Shown("instr"));
        Assert.True(Shown("garagefon2"));
        Assert.False(Shown("garagefon1"));
        Assert.False(Shown("PanelInstrPodtv"));
    }

    [Theory]
    [InlineData("Podiemn", 50000, "podiemnik")]
    [InlineData("Svarka", 15000, "svarka")]
    [InlineData("PodiemnDvs", 80000, "podiemnDvs")]
    [InlineData("Kompressor", 30000, "kompressor")]
    public void EachOtherToolHasItsPriceAndItsObject(string tool, int price, string shown)
    {
        // The money is exactly the price, so an equal amount is enough and leaves 0.
        Main.Money = price;
        typeof(Movecar).GetMethod("Buy" + tool + "Predv").Invoke(movecar, null);
        Assert.Contains(price.ToString(), Text(tool + "Text"));
        typeof(Movecar).GetMethod("Buy" + tool + "Change").Invoke(movecar, null);
        Assert.Equal(0, Main.Money);
        Assert.True(Shown(shown));
        Assert.True(Shown("garagefon2"));
        typeof(Movecar).GetMethod("Buy" + tool + "Predv").Invoke(movecar, null);
        typeof(Movecar).GetMethod("Otmena" + tool + "Predv").Invoke(movecar, null);
        // The compressor's confirm panel is named PanelKompresPodtv rather than after the tool,
        // hence the special case.
        Assert.False(Shown("Panel" + (tool == "Kompressor" ? "Kompres" : tool) + "Podtv"));
    }

    [Fact]
    public void PartsShopSellsTheNextBodyAndTheGarageShowsItsLevel()
    {
        // The first body upgrade costs 5000: 20000 becomes 15000, Kuzov goes from 0 to 1, and
        // UrKuz shows the level as Kuzov + 1.
        Main.Money = 20000;
        movecar.SmenaKuzovPredv();
        Assert.True(Shown("PanelPodtvKuzov"));
        Assert.True(Shown("ButtonPodtvKuzov"));
        movecar.KuzovChange();
        Assert.Equal(15000, Main.Money);
        Assert.Equal(1, Main.Kuzov);
        Assert.Equal("2", Text("UrKuz"));
        Assert.True(Shown("kuzov2"));
        Assert.False(Shown("kuzov1"));
        Assert.False(Shown("PanelPodtvKuzov"));
        movecar.SmenaKuzovPredv();
        // The next body's confirmation names its price of 15000, which is the money left.
        Assert.Contains("15000", Text("Kuzovtext"));
        movecar.OtmenaKuzov();
        Assert.False(Shown("PanelPodtvKuzov"));
    }

    [Fact]
    public void PartsPutTheirValuesIntoMainWhenTheyComeIntoPlay()
    {
        // These are level 1 of each part in Scenes: acceleration 150 + 100 = 250, maxspeed -1000 -
        // 500 = -1500, maxbackspeed 300 + 100 = 400, brake 500 + 500 = 1000, damping 0.5 + 0.1 =
        // 0.6.
        Assert.Equal(250, Main.Acceleration);
        Assert.Equal(-1500, Main.Maxspeed);
        Assert.Equal(400, Main.Maxbackspeed);
        Assert.Equal(1000, Main.Brakeforce);
        Assert.Equal(0.6f, Main.Dampratio, 3);
        Assert.Equal(0.6f, Main.DampratioBack, 3);
        Assert.Equal(new Vector2(0.05f, 1), Main.garagplace);
        // A body of 4 and a million-plus budget let every purchase below go through.
        Main.Kuzov = 4;
        Main.Stoiki = 2;
        Main.Money = 500000;
        movecar.SmenaDvsPredv();
        movecar.DVSChange();
        movecar.SmenaKppPredv();
        movecar.KPPChange();
        movecar.SmenaStoikaPredv();
        movecar.StoykaChange();
        movecar.SmenaZabornikPredv();
        movecar.ZabornikChange();
        // The bought parts start out hidden by Scenes, so a frame is needed for the Start of the
        // newly shown ones to run and write their values into Main.
        Frames(1);
        // Engine and gearbox reach level 2: 150 + 200 = 350, -1000 - 1000 = -2000, 300 + 200 =
        // 500.
        Assert.Equal(350, Main.Acceleration);
        Assert.Equal(-2000, Main.Maxspeed);
        Assert.Equal(500, Main.Maxbackspeed);
        // One strut purchase from Stoiki 2 lands on level 4 at the front and the back alike:
        // frequency 2 + 4 = 6 and anchor y -0.3 - 0.05 × 4 = -0.5.
        Assert.Equal(6, Main.Frequency);
        Assert.Equal(6, Main.FrequencyBack);
        Assert.Equal(-0.5f, Main.frontanchor.y, 3);
        // The first intake level gives 25 × 1 = 25.
        Assert.Equal(25, Main.Acceleration3);
    }

    [Fact]
    public void PaintShowsTheColourTakes15000AndCancelPutsTheOldOneBack()
    {
        Main.Kuzov = 1;
        Main.Money = 30000;
        movecar.ShowPanelPokraska();
        Assert.True(Shown("PanelPOKRASKA"));
        // A preview shows colour 2 on body 2 before any money is taken.
        movecar.PredprosmotrColor(2);
        Assert.True(Shown("color2k2"));
        Assert.Equal("Вы подтверждаете покраску за 15000 монет?", Text("Colortext"));
        // One paint takes 15000 of the 30000.
        movecar.Colorchange();
        Assert.Equal(15000, Main.Money);
        Assert.Equal(2, Main.Color);
        movecar.PredprosmotrColor(3);
        Assert.True(Shown("color3k2"));
        Assert.False(Shown("color2k2"));
        // Cancelling a preview puts back the last colour that was paid for, not the previewed one.
        movecar.OtmenaColor();
        Assert.Equal(2, Main.Color);
        Assert.True(Shown("color2k2"));
        movecar.PredprosmotrColor(4);
        // The second paint spends the remaining 15000, so the money is 0 and the next preview is
        // refused.
        movecar.Colorchange();
        movecar.PredprosmotrColor(1);
        Assert.Equal("Недостаточно денег, вам нужно 15000 монет", Text("Colortext"));
        movecar.OtmenaColor();
        Assert.Equal(4, Main.Color);
        movecar.ClosePanelPokraska();
        Assert.False(Shown("PanelPOKRASKA"));
    }

    [Fact]
    public void StickersComeOff()
    {
        // A race on track 2 followed by a return to the garage is expected to put sticker NT2 on
        // the car.
        movecar.Gotrassa(2);
        movecar.VGARAGE();
        Assert.True(Shown("NT2"));
        movecar.UbratNakleyki();
        Assert.Equal(0, Main.NT2);
        Assert.False(Shown("NT2"));
    }

    [Fact]
    public void HelpShowsOnePageAtATime()
    {
        movecar.ShowSpravka();
        Assert.True(Shown("PanelSpravka"));
        Action[] pages = { movecar.SSpravka1, movecar.SSpravka2, movecar.SSpravka3, movecar.SSpravka4, movecar.SSpravka5 };
        for (int page = 1; page <= 5; page++)
        {
            // Each page call shows its own PSpravka panel and hides the other four.
            pages[page - 1]();
            for (int other = 1; other <= 5; other++)
            {
                Assert.Equal(other == page, Shown("PSpravka" + other));
            }
        }
        movecar.CloseSpravka();
        Assert.False(Shown("PanelSpravka"));
    }

    [Fact]
    public void SoundGoesOffAndOn()
    {
        // The first of the two AudioSources that Scenes adds to the car; in the stub, isPlaying
        // changes only through Play and Pause.
        AudioSource engine = Car.GetComponents<AudioSource>()[0];
        movecar.Gotrassa(1);
        Frames(52);
        Assert.True(engine.isPlaying);
        movecar.SoundOf();
        // A frame passes before the check, so the result reflects what the scripts do in that
        // frame after SoundOf.
        Frames(1);
        Assert.False(engine.isPlaying);
        Assert.True(Shown("SoundOnButton"));
        Assert.False(Shown("SoundOfButton"));
        movecar.SoundOn();
        Frames(52);
        Assert.True(engine.isPlaying);
        Assert.False(Shown("SoundOnButton"));
    }

    [Fact]
    public void LanguageSwitchesEveryText()
    {
        movecar.ChangeLanguage();
        Assert.Equal("eng", Main.Language);
        Assert.Equal("ENG", Text("LanguageText"));
        // The track button's text carries the track 1 distance of 3200 that Scenes also uses.
        Assert.Equal("Asphalt \n Distance - 3200m", Text("PT1Text"));
        movecar.SmenaCepiPredv();
        // This line checks that a shop refusal also comes out in English after the switch.
        Assert.Equal("Not enough money, you need 5000 coins", Text("CepiText"));
        movecar.ChangeLanguage();
        Assert.Equal("RUS", Text("LanguageText"));
        Assert.Equal("Асфальт \n Расстояние - 3200м", Text("PT1Text"));
    }

    [Fact]
    public void ShareNamesTheGameAndPays50000()
    {
        share.OpenSharePanel();
        Assert.True(Shown("SharePanel"));
        Assert.Equal("Нива Джо", Text("NameGame"));
        share.CloseSharePanel();
        Assert.False(Shown("SharePanel"));
        movecar.ChangeLanguage();
        share.OpenSharePanel();
        Assert.Equal("Dui checkpoints Joe", Text("NameGame2"));
        share.SharePay();
        // A frame passes before the check, so MoneyText is read after that frame has run.
        Frames(1);
        Assert.Equal(50000, Main.Money);
        Assert.Equal("50000 R", Text("MoneyText"));
        Assert.False(Shown("SharePanel"));
    }

    [Fact]
    public void QuitEndsTheGameAndMoreGamesOpensTheStore()
    {
        bool quit = false;
        Action quitting = () => quit = true;
        // The handler is removed straight after the call, since Application.quitting is static and
        // would otherwise stay attached for later tests.
        Application.quitting += quitting;
        movecar.QuitGames();
        Application.quitting -= quitting;
        Assert.True(quit);
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // The stub's OpenURL prints the address, so the console is captured to read it and put
        // back before the assert.
        Console.SetOut(output);
        movecar.MoreGames();
        Console.SetOut(console);
        Assert.Contains("play.google.com/store/apps/developer", output.ToString());
    }

    [Fact]
    public void ShopAsksForWhatMustComeFirst()
    {
        // A million coins rules out money as the reason for any refusal until the last check.
        Main.Money = 1000000;
        movecar.SmenaStoikaPredv();
        Assert.Equal("Улучшите кузов", Text("Stoikatext"));
        Assert.False(Shown("ButtonPodtvStoika"));
        movecar.ChangeLanguage();
        Main.Koleso = 1;
        movecar.SmenaKolesoPredv();
        Assert.Equal("You have to improve the bodywork", Text("Kolesotext"));
        // With a body of 2 the wheels are no longer refused for the body, but for the struts.
        Main.Kuzov = 2;
        Main.Koleso = 2;
        movecar.SmenaKolesoPredv();
        Assert.Equal("You need to improve the shock absorber racks", Text("Kolesotext"));
        movecar.SmenaTormozPredv();
        Assert.True(Shown("ButtonPodtvTormoz"));
        Main.Koleso = 1;
        movecar.SmenaTormozPredv();
        Assert.Equal("You need to buy new wheels", Text("Tormoztext"));
        Main.Vihlops = 1;
        movecar.SmenaVihlopPredv();
        Assert.Equal("You have to improve the engine.", Text("VihlopText"));
        Main.Dvs = 1;
        movecar.SmenaDvsPredv();
        Assert.Equal("You have to improve the bodywork", Text("DvsText"));
        Assert.False(Shown("ButtonPodtvDvs"));
        // A body of 3 is still not enough for the next strut, but it is enough for the engine.
        Main.Kuzov = 3;
        Main.Stoiki = 2;
        movecar.SmenaStoikaPredv();
        Assert.Equal("You have to improve the bodywork", Text("Stoikatext"));
        movecar.SmenaDvsPredv();
        Assert.True(Shown("ButtonPodtvDvs"));
        // One coin short of the 100000 engine price is refused and the button hides.
        Main.Money = 99999;
        movecar.SmenaDvsPredv();
        Assert.Equal("Not enough money, you need 100000 coins", Text("DvsText"));
        Assert.False(Shown("ButtonPodtvDvs"));
    }

    [Fact]
    public void GarageOffersOnlyWhatTheToolsAllow()
    {
        // With no instrument, only the instrument's buy button is offered.
        movecar.ManagerObj();
        Assert.True(Shown("BuyInstrButtn"));
        Assert.False(Shown("BuyKuzovButton"));
        // The instrument alone unlocks none of these buttons.
        Main.Instrument = 1;
        Main.Kuzov = 1;
        movecar.ManagerObj();
        Assert.False(Shown("BuyInstrButtn"));
        Assert.False(Shown("BuyKuzovButton"));
        Assert.False(Shown("BuyTormozButton"));
        Assert.False(Shown("BuyVihlopButton"));
        Assert.False(Shown("ShowColorButton"));
        // Welder, lift and compressor unlock the body, brake, exhaust and paint buttons; the
        // welder's own buy button goes, and the lift replaces the jack.
        Main.Svarka = 1;
        Main.Podiemn = 1;
        Main.Kompressor = 1;
        movecar.ManagerObj();
        Assert.True(Shown("BuyKuzovButton"));
        Assert.True(Shown("BuyTormozButton"));
        Assert.True(Shown("BuyVihlopButton"));
        Assert.True(Shown("ShowColorButton"));
        Assert.False(Shown("BuySvarkaButtn"));
        Assert.True(Shown("podiemnik"));
        Assert.False(Shown("domkrat"));
    }
}
