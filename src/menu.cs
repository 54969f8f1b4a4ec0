/*
 * Runs the main menu scene. Awake restores the music and effect volumes from PlayerPrefs. Start
 * uses static flags, which keep their values across scene loads, to choose the screen: main menu,
 * gun shop or level select. It also marks which levels and guns are unlocked from saved keys.
 * Button handlers move between screens by toggling GameObjects and cameras and rewriting those
 * flags, and Update reads the flags to send the Escape key to the matching close or back action.
 * Gun purchases take money from the saved "totalcash" balance and store one unlock key per gun,
 * while the level play buttons show a loading panel, then run an interstitial ad and load the
 * scene after fixed delays.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Every GameObject, Image, Text and clip field below is wired in the Inspector, and the handlers
/// call into them without null checks, so an unassigned reference throws when the handler that uses
/// it runs.
/// </summary>
public class menu : MonoBehaviour
{

    /// <summary>
    /// Panel opened by PlusBtnClick and closed by PlusBtnClickClose; inAppBool records whether it
    /// is open.
    /// </summary>
    public GameObject inAppGO;
    /// <summary>
    /// Hidden while the quit dialog is open and shown again when it closes.
    /// </summary>
    public GameObject cash;
    /// <summary>
    /// Shown on the gun shop screen and after the settings panel closes; hidden on level select and
    /// while settings are open.
    /// </summary>
    public GameObject inappimage;
    /// <summary>
    /// Root of the gun shop screen; active together with secondcamera.
    /// </summary>
    public GameObject shopManagerGm;
    /// <summary>
    /// Start turns off its Camera component and turns it back on only when returning to level
    /// select; menustartbtn enables it as well.
    /// </summary>
    public GameObject firstCamera;

    /// <summary>
    /// musicon and musicoff are used as a pair, and the volume code always sets one active and the
    /// other inactive.
    /// </summary>
    public GameObject musicon;

    /// <summary>
    /// soundon and soundoff form the same kind of pair for effect volume.
    /// </summary>
    public GameObject soundon;

    public GameObject soundoff;

    public GameObject musicoff;

    /// <summary>
    /// Active only on the main menu; each screen change away from the menu deactivates it.
    /// </summary>
    public GameObject menuCamera;

    /// <summary>
    /// Main menu buttons, hidden whenever settings, the quit dialog, the shop or level select is
    /// showing.
    /// </summary>
    public GameObject menuButtonGm;

    /// <summary>
    /// Container for the level select buttons, turned on by menustartbtn and by the level-select
    /// branch of Start.
    /// </summary>
    public GameObject levelButtonGm;





    /// <summary>
    /// L1 to L9 are shown and hidden together by ShowTargetGm and HideTargetGM; Update also tints
    /// L1 to L6 green according to progress.
    /// </summary>
    public GameObject L1;

    public GameObject L2;

    public GameObject L3;

    public GameObject L4;

    public GameObject L5;

    public GameObject L6;

    public GameObject L7;

    public GameObject L8;

    public GameObject L9;

    /// <summary>
    /// Back button for the shop and level select screens, switched with the level entries.
    /// </summary>
    public GameObject backToMenu;

    /// <summary>
    /// Quit confirmation panel toggled by ExitBtnClick and closed by nobtnclick.
    /// </summary>
    public GameObject quitGO;

    public GameObject yesGO;

    public GameObject noGO;

    /// <summary>
    /// Settings panel opened by SettingBtnClick and closed by settingclosebtnclick.
    /// </summary>
    public GameObject settingGO;

    /// <summary>
    /// gun1Detail to gun6Detail are the six shop entries. gunNdetail corresponds to
    /// GunHanddle.gunnumber N-1, so gun1Detail is gun number 0. Each detail handler leaves exactly
    /// one of them active.
    /// </summary>
    public GameObject gun1Detail;

    public GameObject gun2Detail;

    public GameObject gun3Detail;

    public GameObject gun4Detail;

    public GameObject gun5Detail;

    public GameObject gun6Detail;




    /// <summary>
    /// y1 to y6 are selection markers with the same index as the gun detail panels, and are
    /// switched alongside them.
    /// </summary>
    public GameObject y1;

    public GameObject y2;

    public GameObject y3;

    public GameObject y4;

    public GameObject y5;

    public GameObject y6;


    /// <summary>
    /// Fill amounts of these bars are the volume values in the 0 to 1 range, saved as "music" and
    /// "sound".
    /// </summary>
    public Image musicBar;

    public Image soundBar;

    /// <summary>
    /// Stat bars that each gun detail handler sets to fixed values for the selected gun.
    /// </summary>
    public Image damagePower;

    public Image rofPower;

    public Image aPower;

    public AudioClip click;
    public AudioClip errorsound;

    /// <summary>
    /// cam and cam3 carry the music AudioSources. cam's position is also where most click sounds
    /// play.
    /// </summary>
    public GameObject cam;

    /// <summary>
    /// cam2 carries the effects AudioSource, whose volume follows the "sound" pref.
    /// </summary>
    public GameObject cam2;

    public GameObject cam3;

    public int i;

    /// <summary>
    /// Working copy of the saved balance during Purchasebtnclick; Start resets it to 0.
    /// </summary>
    public int purchase;

    /// <summary>
    /// Static copy of the saved "totalcash" value; in this class only Start assigns it.
    /// </summary>
    public static int totalMcash = 0;

    /// <summary>
    /// Text that displays the cash balance; Start and each successful purchase write to it.
    /// </summary>
    public Text highscroe;


    /// <summary>
    /// levelNrotat are ring images; Update spins the one that matches the highest level progress
    /// flag and tints it green.
    /// </summary>
    public GameObject level1rotat;

    public GameObject level2rotat;

    public GameObject level3rotat;

    public GameObject level4rotat;

    public GameObject level5rotat;

    public GameObject level6rotat;



    /// <summary>
    /// Shown and hidden together with the level entries by ShowTargetGm and HideTargetGM.
    /// </summary>
    public GameObject uncloc_levels;


    /// <summary>
    /// L11 to L66 are second images per level, tinted green in Update together with L1 to L6.
    /// </summary>
    public GameObject L11;


    public GameObject L22;


    public GameObject L33;


    public GameObject L44;


    public GameObject L55;


    public GameObject L66;


    /// <summary>
    /// For levels 2 to 6, pN is shown when the level is unlocked and lockN otherwise. Start always
    /// sets each pair to opposite states.
    /// </summary>
    public GameObject p2;


    public GameObject p3;


    public GameObject p4;


    public GameObject p5;


    public GameObject p6;

    public GameObject lock2;
    public GameObject lock3;
    public GameObject lock4;
    public GameObject lock5;
    public GameObject lock6;

    public GameObject secondcamera;

    public GameObject c;


    /// <summary>
    /// purchasebtnN and nextbtnN belong to gun number N (1 to 5). A gun shows purchasebtnN until
    /// its "unlockgunN" key is 1, then shows nextbtnN. nextbtn0 belongs to gun 0, which has no
    /// price.
    /// </summary>
    public GameObject purchasebtn1;
    public GameObject purchasebtn2;
    public GameObject purchasebtn3;
    /// <summary>
    /// Marker shown when the shop was entered through startbtnclickStore (store is true).
    /// </summary>
    public GameObject purchased;
    public GameObject purchasebtn4;
    public GameObject purchasebtn5;

    public GameObject nextbtn0;
    public GameObject nextbtn1;
    public GameObject nextbtn2;
    public GameObject nextbtn3;
    public GameObject nextbtn4;
    public GameObject nextbtn5;

    /// <summary>
    /// Start sets at most one of these six flags to true, based on saved level progress, and Update
    /// animates the ring that matches it.
    /// </summary>
    public bool level1rotatbool;

    public bool level2rotatbool;

    public bool level3rotatbool;

    public bool level4rotatbool;

    public bool level5rotatbool;

    public bool level6rotatbool;
    /// <summary>
    /// Loading panel; Start hides it and the play buttons show it before the delayed scene load.
    /// </summary>
    public GameObject Loading;



    /// <summary>
    /// These statics keep their values across scene loads, which is how Start knows which screen to
    /// restore when the menu scene is loaded again. store is true when the shop was opened from the
    /// store button rather than the start button.
    /// </summary>
    public static bool store;

    /// <summary>
    /// gunselection and levelSelection together encode the screen. Both false means the main menu,
    /// gunselection true means the gun shop, and levelSelection true with gunselection false means
    /// level select.
    /// </summary>
    public static bool gunselection;

    public static bool levelSelection;

    public static bool soundSelection;

    /// <summary>
    /// Toggled on every ExitBtnClick call, so the same back press both opens and closes the quit
    /// dialog.
    /// </summary>
    public static bool quitDialog;

    public static bool settingDialog;

    /// <summary>
    /// While true, Update ignores the screen flags and Escape only closes the in-app panel.
    /// </summary>
    public static bool inAppBool;




    /// <summary>
    /// Writes first-run defaults, then pushes the saved volumes into the audio sources, bars and
    /// on/off icons.
    /// </summary>
    void Awake()
    {
        // Keeps the device screen from dimming while the menu is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // GetFloat returns 0 for a missing key, so the "once" and "oncesound" keys act as
        // first-launch markers. On a fresh install both volumes are written as 0.5, and both bars
        // start half full.
        if (PlayerPrefs.GetFloat("once") == 0)
        {
            PlayerPrefs.SetFloat("music", 0.5f);
            PlayerPrefs.SetFloat("once", 0.5f);
        }
        if (PlayerPrefs.GetFloat("oncesound") == 0)
        {
            PlayerPrefs.SetFloat("sound", 0.5f);
            PlayerPrefs.SetFloat("oncesound", 0.5f);

        }

        // Music goes to both cam and cam3, while effects go to cam2 only.
        cam.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        cam3.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        cam2.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("sound");

        musicBar.fillAmount = (PlayerPrefs.GetFloat("music"));
        soundBar.fillAmount = (PlayerPrefs.GetFloat("sound"));


        // The icons follow the actual volume. Any nonzero value, even 0.003, shows the "on" icon.
        if (cam.GetComponent<AudioSource>().volume == 0)
        {
            musicon.SetActive(false);
            musicoff.SetActive(true);
        }
        else
        {
            musicon.SetActive(true);
            musicoff.SetActive(false);
        }

        if (cam2.GetComponent<AudioSource>().volume == 0)
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
        }
        else
        {
            soundon.SetActive(true);
            soundoff.SetActive(false);

        }
        // GameObject.Find only returns active objects, so the objects named BG and BG3 must be
        // active in the scene when Awake runs. bg3 is cached for the Pause and Play calls made
        // later by the screen handlers.
        GameObject.Find("BG").GetComponent<AudioSource>().enabled = true;
        bg3 = GameObject.Find("BG3").GetComponent<AudioSource>();
        bg3.enabled = true;
    }



    /// <summary>
    /// Rebuilds the whole menu layout from the static flags and the saved prefs. backtomenu calls
    /// it directly as well as Unity calling it once, so every step here has to be safe to repeat.
    /// </summary>
    void Start()
    {

        AdsManager.Instance.showBanner();
        AdsManager.Instance.showBanner_Medium();
        HideCashMessage();

        inAppGO.SetActive(false);

        // Sets the static help flag to true on each of the six level start classes every time the
        // menu starts.
        StartManagerLevelone.help = true;
        StartManagerLeveltwo.help = true;
        StartManagerLevelthree.help = true;
        StartMangarLevelFour.help = true;
        startmangaerlevelfive.help = true;
        StartManagerLevelSix.help = true;
        Loading.SetActive(false);


        // The camera component stays off unless the flags say the player came back to level
        // select.
        firstCamera.GetComponent<Camera>().enabled = false;

        if (levelSelection == true && gunselection == false)
        {
            gunselection = false;
            settingDialog = false;

            firstCamera.GetComponent<Camera>().enabled = true;

        }

        // All purchase and next buttons are hidden first; the unlock checks further down re-show
        // nextbtnN only for guns that were bought.
        y1.SetActive(true);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);
        purchasebtn1.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn3.SetActive(false);

        purchasebtn4.SetActive(false);
        purchasebtn5.SetActive(false);
        nextbtn1.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn4.SetActive(false);
        nextbtn5.SetActive(false);


        // Tracing the three conditions: both flags false gives the main menu. Otherwise, any case
        // with gunselection true takes the shop branch. Only gunselection false with
        // levelSelection true reaches the last branch.
        if (gunselection == false && levelSelection == false)
        {
            secondcamera.SetActive(false);

            menuCamera.SetActive(true);

            menuButtonGm.SetActive(true);

            levelButtonGm.SetActive(false);

            firstCamera.SetActive(true);

            L1.SetActive(false);

            L2.SetActive(false);

            L3.SetActive(false);

            L4.SetActive(false);

            L5.SetActive(false);

            L6.SetActive(false);

            L7.SetActive(false);

            L8.SetActive(false);

            L9.SetActive(false);

            backToMenu.SetActive(false);

            shopManagerGm.SetActive(false);

            GunHide();

            HideTargetGM();
        }
        else if (gunselection == true || levelSelection == false)
        {
            secondcamera.SetActive(true);

            menuCamera.SetActive(false);

            menuButtonGm.SetActive(false);

            shopManagerGm.SetActive(true);

            backToMenu.SetActive(true);

            GunHide();
        }
        else if (gunselection == false || levelSelection == true)
        {


            firstCamera.SetActive(true);

            menuCamera.SetActive(false);

            menuButtonGm.SetActive(false);

            backToMenu.SetActive(true);

            GunHide();


            // menustartbtn reapplies the level-select layout and the banner state, restarts bg3
            // and plays the click sound.
            menustartbtn();

            shopManagerGm.SetActive(false);

            ShowTargetGm();

            secondcamera.SetActive(false);

            levelButtonGm.SetActive(true);
        }

        // The progress flags are cleared before the cascade below picks at most one of them.
        level1rotatbool = false;

        level2rotatbool = false;

        level3rotatbool = false;

        level4rotatbool = false;

        level5rotatbool = false;

        level6rotatbool = false;








        // A key value of exactly 1 marks a gun as bought; any other value leaves its buttons
        // hidden.
        if (PlayerPrefs.GetInt("unlockgun1") == 1)
        {
            purchasebtn1.SetActive(false);
            nextbtn1.SetActive(true);

        }

        if (PlayerPrefs.GetInt("unlockgun2") == 1)
        {
            purchasebtn2.SetActive(false);
            nextbtn2.SetActive(true);

        }

        if (PlayerPrefs.GetInt("unlockgun3") == 1)
        {
            purchasebtn3.SetActive(false);
            nextbtn3.SetActive(true);

        }

        if (PlayerPrefs.GetInt("unlockgun4") == 1)
        {
            purchasebtn4.SetActive(false);
            nextbtn4.SetActive(true);

        }

        if (PlayerPrefs.GetInt("unlockgun5") == 1)
        {
            purchasebtn5.SetActive(false);
            nextbtn5.SetActive(true);

        }

        // The starting stat bars match gun 0's values in gun1detailbtnclick, because the shop
        // opens on that gun.
        purchase = 0;


        damagePower.fillAmount = 0.4f;
        rofPower.fillAmount = 0.52f;
        aPower.fillAmount = 0.4f;

        // The balance is read back from PlayerPrefs, so it reflects purchases and earnings saved
        // by other scenes.
        highscroe = highscroe.GetComponent<Text>();
        totalMcash = PlayerPrefs.GetInt("totalcash");
        highscroe.text = totalMcash.ToString();






        // The blocks run in order and each later match overwrites the flags and lock states set
        // before it, so the highest key equal to 1 wins. Example: Level2Lock=1, Level3Lock=1 and
        // Level4Lock=0 leave level3rotatbool true, with p2 and p3 shown and locks 4 to 6 showing.
        // A Level2Lock value other than 0 or 1 with no later key set leaves all six flags false.
        if (PlayerPrefs.GetInt("Level2Lock") == 0)
        {

            level1rotatbool = true;

            level2rotatbool = false;

            level3rotatbool = false;

            level4rotatbool = false;

            level5rotatbool = false;

            level6rotatbool = false;


            p2.SetActive(false);
            lock2.SetActive(true);

            p3.SetActive(false);
            lock3.SetActive(true);

            p4.SetActive(false);
            lock4.SetActive(true);

            p5.SetActive(false);
            lock5.SetActive(true);

            p6.SetActive(false);
            lock6.SetActive(true);


        }




        if (PlayerPrefs.GetInt("Level2Lock") == 1)
        {

            level1rotatbool = false;

            level2rotatbool = true;

            level3rotatbool = false;

            level4rotatbool = false;

            level5rotatbool = false;

            level6rotatbool = false;

            p2.SetActive(true);
            lock2.SetActive(false);

            p3.SetActive(false);
            lock3.SetActive(true);

            p4.SetActive(false);
            lock4.SetActive(true);

            p5.SetActive(false);
            lock5.SetActive(true);

            p6.SetActive(false);
            lock6.SetActive(true);


        }

        // Same pattern as above, opening one more level than the previous block.
        if (PlayerPrefs.GetInt("Level3Lock") == 1)
        {

            level1rotatbool = false;

            level2rotatbool = false;

            level3rotatbool = true;

            level4rotatbool = false;

            level5rotatbool = false;

            level6rotatbool = false;

            p2.SetActive(true);
            lock2.SetActive(false);

            p3.SetActive(true);
            lock3.SetActive(false);

            p4.SetActive(false);
            lock4.SetActive(true);

            p5.SetActive(false);
            lock5.SetActive(true);

            p6.SetActive(false);
            lock6.SetActive(true);
        }


        if (PlayerPrefs.GetInt("Level4Lock") == 1)
        {

            level1rotatbool = false;

            level2rotatbool = false;

            level3rotatbool = false;

            level4rotatbool = true;

            level5rotatbool = false;

            level6rotatbool = false;

            p2.SetActive(true);
            lock2.SetActive(false);

            p3.SetActive(true);
            lock3.SetActive(false);

            p4.SetActive(true);
            lock4.SetActive(false);

            p5.SetActive(false);
            lock5.SetActive(true);

            p6.SetActive(false);
            lock6.SetActive(true);


        }

        if (PlayerPrefs.GetInt("Level5Lock") == 1)
        {

            level1rotatbool = false;

            level2rotatbool = false;

            level3rotatbool = false;

            level4rotatbool = false;

            level5rotatbool = true;

            level6rotatbool = false;

            p2.SetActive(true);
            lock2.SetActive(false);

            p3.SetActive(true);
            lock3.SetActive(false);

            p4.SetActive(true);
            lock4.SetActive(false);

            p5.SetActive(true);
            lock5.SetActive(false);

            p6.SetActive(false);
            lock6.SetActive(true);


        }



        if (PlayerPrefs.GetInt("Level6Lock") == 1)
        {

            level1rotatbool = false;

            level2rotatbool = false;

            level3rotatbool = false;

            level4rotatbool = false;

            level5rotatbool = false;

            level6rotatbool = true;

            p2.SetActive(true);
            lock2.SetActive(false);

            p3.SetActive(true);
            lock3.SetActive(false);

            p4.SetActive(true);
            lock4.SetActive(false);

            p5.SetActive(true);
            lock5.SetActive(false);

            p6.SetActive(true);
            lock6.SetActive(false);


        }

    }







    /// <summary>
    /// Sends the Escape key to one handler per frame according to the screen flags, then animates
    /// level progress.
    /// </summary>
    public void Update()
    {


        if (inAppBool == false)
        {
            // The four flag combinations below are mutually exclusive. A combination not listed,
            // such as both screen flags true, makes Escape do nothing.
            if (gunselection == false && levelSelection == false && settingDialog == false)
            {
                if (Input.GetKeyDown(KeyCode.Escape))
                {
                    // On the main menu, Escape toggles the quit dialog.
                    ExitBtnClick();
                }
            }


            if (gunselection == false && levelSelection == false && settingDialog == true)
            {
                if (Input.GetKeyDown(KeyCode.Escape))
                {
                    settingclosebtnclick();
                }
            }



            // The string name "escape" and KeyCode.Escape refer to the same key.
            if (gunselection == true && levelSelection == false && settingDialog == false)
            {
                if (Input.GetKeyDown("escape"))
                {
                    // Leaving the shop reruns Start through backtomenu; the level entries are then
                    // hidden again.
                    backtomenu();
                    HideTargetGM();
                }
            }


            if (gunselection == false && levelSelection == true && settingDialog == false)
            {
                if (Input.GetKeyDown("escape"))
                {
                    // From level select, Escape returns to the gun shop rather than the main menu.
                    startbtnclick2();
                }
            }

        }
        else if (inAppBool == true)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                PlusBtnClickClose();
            }
        }



        // The ring of the current level turns 25 degrees per second around z. Scaling by
        // Time.deltaTime keeps that rate steady, for example about 0.42 degrees per frame at 60
        // fps. Each higher block also tints every level from 2 up to its own number green.
        if (level1rotatbool == true)
        {
            L1.GetComponent<Image>().color = Color.green;

            L11.GetComponent<Image>().color = Color.green;

            level1rotat.GetComponent<Image>().color = Color.green;


            level1rotat.transform.Rotate(0, 0, 25 * Time.deltaTime);
        }




        if (level2rotatbool == true)
        {
            L2.GetComponent<Image>().color = Color.green;

            L22.GetComponent<Image>().color = Color.green;

            level2rotat.GetComponent<Image>().color = Color.green;


            level1rotat.transform.Rotate(0, 0, 0);
            level2rotat.transform.Rotate(0, 0, 25 * Time.deltaTime);
        }

        if (level3rotatbool == true)
        {
            L2.GetComponent<Image>().color = Color.green;

            L22.GetComponent<Image>().color = Color.green;

            level2rotat.GetComponent<Image>().color = Color.green;

            L3.GetComponent<Image>().color = Color.green;

            L33.GetComponent<Image>().color = Color.green;

            level3rotat.GetComponent<Image>().color = Color.green;


            level1rotat.transform.Rotate(0, 0, 0);
            level2rotat.transform.Rotate(0, 0, 0);
            level3rotat.transform.Rotate(0, 0, 25 * Time.deltaTime);
        }

        if (level4rotatbool == true)
        {
            L2.GetComponent<Image>().color = Color.green;

            L22.GetComponent<Image>().color = Color.green;

            level2rotat.GetComponent<Image>().color = Color.green;

            L3.GetComponent<Image>().color = Color.green;

            L33.GetComponent<Image>().color = Color.green;

            level3rotat.GetComponent<Image>().color = Color.green;

            L4.GetComponent<Image>().color = Color.green;

            L44.GetComponent<Image>().color = Color.green;

            level4rotat.GetComponent<Image>().color = Color.green;


            level1rotat.transform.Rotate(0, 0, 0);
            level2rotat.transform.Rotate(0, 0, 0);
            level3rotat.transform.Rotate(0, 0, 0);
            level4rotat.transform.Rotate(0, 0, 25 * Time.deltaTime);
        }

        if (level5rotatbool == true)
        {
            L2.GetComponent<Image>().color = Color.green;

            L22.GetComponent<Image>().color = Color.green;

            level2rotat.GetComponent<Image>().color = Color.green;

            L3.GetComponent<Image>().color = Color.green;

            L33.GetComponent<Image>().color = Color.green;

            level3rotat.GetComponent<Image>().color = Color.green;

            L4.GetComponent<Image>().color = Color.green;

            L44.GetComponent<Image>().color = Color.green;

            level4rotat.GetComponent<Image>().color = Color.green;

            L5.GetComponent<Image>().color = Color.green;

            L55.GetComponent<Image>().color = Color.green;

            level5rotat.GetComponent<Image>().color = Color.green;


            level1rotat.transform.Rotate(0, 0, 0);
            level2rotat.transform.Rotate(0, 0, 0);
            level3rotat.transform.Rotate(0, 0, 0);
            level4rotat.transform.Rotate(0, 0, 0);
            level5rotat.transform.Rotate(0, 0, 25 * Time.deltaTime);
        }


        if (level6rotatbool == true)
        {
            L2.GetComponent<Image>().color = Color.green;

            L22.GetComponent<Image>().color = Color.green;

            level2rotat.GetComponent<Image>().color = Color.green;

            L3.GetComponent<Image>().color = Color.green;

            L33.GetComponent<Image>().color = Color.green;

            level3rotat.GetComponent<Image>().color = Color.green;

            L4.GetComponent<Image>().color = Color.green;

            L44.GetComponent<Image>().color = Color.green;

            level4rotat.GetComponent<Image>().color = Color.green;

            L5.GetComponent<Image>().color = Color.green;

            L55.GetComponent<Image>().color = Color.green;

            level5rotat.GetComponent<Image>().color = Color.green;

            L6.GetComponent<Image>().color = Color.green;

            L66.GetComponent<Image>().color = Color.green;

            level6rotat.GetComponent<Image>().color = Color.green;


            level1rotat.transform.Rotate(0, 0, 0);
            level2rotat.transform.Rotate(0, 0, 0);
            level3rotat.transform.Rotate(0, 0, 0);
            level4rotat.transform.Rotate(0, 0, 0);
            level5rotat.transform.Rotate(0, 0, 0);
            level6rotat.transform.Rotate(0, 0, 25 * Time.deltaTime);
        }

    }

    //inAppScripts 

    public void PlusBtnClickClose()
    {

        // Also hides the "not enough money" text, so the message appears only for the failed
        // purchase that opened the panel.
        inAppGO.SetActive(false);
        inAppBool = false;
        HideCashMessage();
    }

    public void PlusBtnClick()
    {

        inAppGO.SetActive(true);
        inAppBool = true;
    }

    public void errorbtnclick()
    {
        // Plays the error clip at cam's position at the saved effects volume, with no AudioSource
        // needed on this object.
        AudioSource.PlayClipAtPoint(errorsound, cam.transform.position, PlayerPrefs.GetFloat("sound"));

    }

    public Text notenoughmoney;

    public AudioSource bg3;


    /// <summary>
    /// Fades the message out by setting alpha to 0 rather than deactivating it, so the text keeps
    /// its place in the layout.
    /// </summary>
    public void HideCashMessage()
    {

        // GetComponent on a Text returns the Text component of the same object, so this assignment
        // keeps the same component.
        notenoughmoney = notenoughmoney.GetComponent<Text>();

        Color col = notenoughmoney.color;
        col.a = 0;
        notenoughmoney.color = col;


    }

    /// <summary>
    /// Sets alpha to 1 so the message becomes visible again.
    /// </summary>
    public void ShowCashMessage()
    {

        notenoughmoney = notenoughmoney.GetComponent<Text>();

        Color col = notenoughmoney.color;

        col.a = 1;
        notenoughmoney.color = col;

    }

    //gunScripts

    public void Purchasebtnclick()
    {
        // Reads the balance from PlayerPrefs on each click rather than using totalMcash, so the
        // check uses the value last saved.
        purchase = PlayerPrefs.GetInt("totalcash");



        // Prices by GunHanddle.gunnumber are 3000, 7000, 12000, 22000 and 35000 for guns 1 to 5;
        // gun 0 matches no block, so nothing happens for it. Example: a balance of 10000 with gun
        // 2 selected passes the 7000 check, saves 3000 and sets "unlockgun2" to 1. A balance of
        // exactly the price is enough and leaves 0.
        if (GunHanddle.gunnumber == 1)
        {
            if (purchase >= 3000)
            {


                purchase = purchase - 3000;

                PlayerPrefs.SetInt("totalcash", purchase);

                PlayerPrefs.SetInt("unlockgun1", 1);

                purchasebtn1.SetActive(false);
                nextbtn1.SetActive(true);

                highscroe.text = purchase.ToString();

                if (store == true)
                {

                    purchased.SetActive(true);

                }
                else
                {

                    purchased.SetActive(false);

                }
            }
            else
            {
                // On a failed purchase the error sound plays, the in-app panel opens and the
                // message is shown, with the balance unchanged.
                errorbtnclick();

                PlusBtnClick();

                ShowCashMessage();
            }
        }


        if (GunHanddle.gunnumber == 2)
        {
            if (purchase >= 7000)
            {


                purchase = purchase - 7000;

                PlayerPrefs.SetInt("totalcash", purchase);

                PlayerPrefs.SetInt("unlockgun2", 1);

                purchasebtn2.SetActive(false);

                nextbtn2.SetActive(true);

                highscroe.text = purchase.ToString();

                if (store == true)
                {

                    purchased.SetActive(true);

                }
                else
                {

                    purchased.SetActive(false);

                }
            }
            else
            {
                errorbtnclick();

                PlusBtnClick();

                ShowCashMessage();
            }
        }
        // For guns 3 and 5 the purchased marker is set from store only on a failed purchase; for
        // gun 4 it is not touched.
        if (GunHanddle.gunnumber == 3)
        {
            if (purchase >= 12000)
            {


                purchase = purchase - 12000;

                PlayerPrefs.SetInt("totalcash", purchase);

                PlayerPrefs.SetInt("unlockgun3", 1);

                purchasebtn3.SetActive(false);

                nextbtn3.SetActive(true);

                highscroe.text = purchase.ToString();
            }


            else
            {
                errorbtnclick();

                PlusBtnClick();

                ShowCashMessage();


                if (store == true)
                {

                    purchased.SetActive(true);

                }


                else
                {


                    purchased.SetActive(false);

                }
            }
        }




        if (GunHanddle.gunnumber == 4)
        {
            if (purchase >= 22000)
            {


                purchase = purchase - 22000;

                PlayerPrefs.SetInt("totalcash", purchase);

                PlayerPrefs.SetInt("unlockgun4", 1);

                purchasebtn4.SetActive(false);

                nextbtn4.SetActive(true);

                highscroe.text = purchase.ToString();


            }


            else
            {
                errorbtnclick();

                PlusBtnClick();

                ShowCashMessage();
            }
        }



        if (GunHanddle.gunnumber == 5)
        {
            if (purchase >= 35000)
            {


                purchase = purchase - 35000;

                PlayerPrefs.SetInt("totalcash", purchase);

                PlayerPrefs.SetInt("unlockgun5", 1);

                purchasebtn5.SetActive(false);

                nextbtn5.SetActive(true);

                highscroe.text = purchase.ToString();


            }


            else
            {
                errorbtnclick();

                PlusBtnClick();

                ShowCashMessage();


                if (store == true)
                {

                    purchased.SetActive(true);

                }


                else
                {


                    purchased.SetActive(false);

                }
            }
        }

    }

    /// <summary>
    /// Opens the gun shop from the store entry. Because store is set to true just above, only the
    /// second check runs: purchased is shown and nextbtn0 is left as it was. Unlike startbtnclick,
    /// this handler does not pause bg3.
    /// </summary>
    public void startbtnclickStore()
    {
        AdsManager.Instance.hideBanner_Medium();
        AdsManager.Instance.showBanner2();

        gunselection = true;
        store = true;

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        menuButtonGm.SetActive(false);

        secondcamera.SetActive(true);

        shopManagerGm.SetActive(true);

        gun1Detail.SetActive(true);

        if (store == false)
        {
            nextbtn0.SetActive(true);


            purchased.SetActive(false);
        }

        if (store == true)
        {

            purchased.SetActive(true);

        }

        y1.SetActive(true);

        y2.SetActive(false);

        y3.SetActive(false);

        y4.SetActive(false);

        y5.SetActive(false);

        y6.SetActive(false);

        menuCamera.SetActive(false);

        HideTargetGM();
    }




    /// <summary>
    /// Opens the gun shop from the start entry. With store false, nextbtn0 is shown and purchased
    /// is hidden. The banner ads are swapped and bg3 is paused.
    /// </summary>
    public void startbtnclick()
    {


        gunselection = true;
        store = false;

        AdsManager.Instance.hideBanner_Medium();
        AdsManager.Instance.showBanner2();

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        menuButtonGm.SetActive(false);

        secondcamera.SetActive(true);

        shopManagerGm.SetActive(true);

        gun1Detail.SetActive(true);

        if (store == false)
        {
            nextbtn0.SetActive(true);


            purchased.SetActive(false);
        }

        if (store == true)
        {

            purchased.SetActive(true);

        }

        y2.SetActive(false);

        y3.SetActive(false);

        y4.SetActive(false);

        y5.SetActive(false);

        y6.SetActive(false);

        menuCamera.SetActive(false);

        HideTargetGM();

        bg3.Pause();
    }

    //secondclick
    public void startbtnclick2()
    {

        AdsManager.Instance.hideBanner_Medium();
        AdsManager.Instance.showBanner2();


        bg3.Pause();


        HideTargetGM();

        GunHanddle.gunnumber = 0;

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        // Turns off the level-select camera component that menustartbtn enabled.
        firstCamera.GetComponent<Camera>().enabled = false;

        gunselection = true;

        levelSelection = false;

        menuButtonGm.SetActive(false);



        inappimage.SetActive(true);

        secondcamera.SetActive(true);

        shopManagerGm.SetActive(true);



        menuCamera.SetActive(false);

        if (gunselection)
        {
            gun1Detail.SetActive(true);
            y1.SetActive(true);
        }

        if (levelSelection == false)
        {
            gun2Detail.SetActive(false);

            gun3Detail.SetActive(false);

            gun4Detail.SetActive(false);

            gun5Detail.SetActive(false);

            gun6Detail.SetActive(false);

            y2.SetActive(false);

            y3.SetActive(false);

            y4.SetActive(false);

            y5.SetActive(false);

            y6.SetActive(false);

            purchasebtn1.SetActive(false);

            purchasebtn2.SetActive(false);

            purchasebtn3.SetActive(false);

            purchasebtn4.SetActive(false);

            purchasebtn5.SetActive(false);
            nextbtn1.SetActive(false);

            nextbtn2.SetActive(false);

            nextbtn3.SetActive(false);

            nextbtn4.SetActive(false);

            nextbtn5.SetActive(false);
        }

    }

    /// <summary>
    /// Selects gun 0, which has no price: nextbtn0 is shown and every purchase or next button for
    /// guns 1 to 5 is hidden.
    /// </summary>
    public void gun1detailbtnclick()
    {

        y1.SetActive(true);

        y2.SetActive(false);

        y3.SetActive(false);

        y4.SetActive(false);

        y5.SetActive(false);

        y6.SetActive(false);

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        damagePower.fillAmount = 0.4f;
        rofPower.fillAmount = 0.52f;
        aPower.fillAmount = 0.4f;
        GunHanddle.gunnumber = 0;
        gun1Detail.SetActive(true);

        gun2Detail.SetActive(false);

        gun3Detail.SetActive(false);

        gun4Detail.SetActive(false);

        gun5Detail.SetActive(false);

        gun6Detail.SetActive(false);

        nextbtn0.SetActive(true);

        purchasebtn1.SetActive(false);

        purchasebtn2.SetActive(false);

        purchasebtn3.SetActive(false);

        purchasebtn4.SetActive(false);

        purchasebtn5.SetActive(false);

        nextbtn1.SetActive(false);

        nextbtn2.SetActive(false);

        nextbtn3.SetActive(false);

        nextbtn4.SetActive(false);

        nextbtn5.SetActive(false);

    }

    /// <summary>
    /// Selects gun 1. The pattern is the same in the next four handlers: gunNdetailbtnclick sets
    /// gunnumber to N-1, shows purchase or next for that gun from its unlock key, hides every other
    /// button and sets that gun's stat bar values.
    /// </summary>
    public void gun2detailbtnclick()
    {
        y1.SetActive(false);

        y2.SetActive(true);

        y3.SetActive(false);

        y4.SetActive(false);

        y5.SetActive(false);

        y6.SetActive(false);

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));



        // Checks the unlock key for 0 and for 1 separately, so any other stored value hides both
        // of this gun's buttons.
        if (PlayerPrefs.GetInt("unlockgun1") == 1)
        {
            purchasebtn1.SetActive(false);

            nextbtn1.SetActive(true);

        }

        if (PlayerPrefs.GetInt("unlockgun1") == 0)
        {
            purchasebtn1.SetActive(true);
            nextbtn1.SetActive(false);

        }

        nextbtn0.SetActive(false);

        purchasebtn2.SetActive(false);

        purchasebtn3.SetActive(false);

        purchasebtn4.SetActive(false);

        purchasebtn5.SetActive(false);

        nextbtn2.SetActive(false);

        nextbtn3.SetActive(false);

        nextbtn4.SetActive(false);

        nextbtn5.SetActive(false);

        damagePower.fillAmount = 0.6f;
        rofPower.fillAmount = 0.62f;
        aPower.fillAmount = 0.5f;
        // Purchasebtnclick reads this value to pick the price and unlock key.
        GunHanddle.gunnumber = 1;
        gun1Detail.SetActive(false);

        gun2Detail.SetActive(true);

        gun3Detail.SetActive(false);

        gun4Detail.SetActive(false);

        gun5Detail.SetActive(false);

        gun6Detail.SetActive(false);

    }

    /// <summary>
    /// Selects gun 2, same pattern as the gun 1 handler.
    /// </summary>
    public void gun3detailbtnclick()
    {
        y1.SetActive(false);

        y2.SetActive(false);

        y3.SetActive(true);

        y4.SetActive(false);

        y5.SetActive(false);

        y6.SetActive(false);

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        if (PlayerPrefs.GetInt("unlockgun2") == 1)
        {
            purchasebtn2.SetActive(false);

            nextbtn2.SetActive(true);

        }

        if (PlayerPrefs.GetInt("unlockgun2") == 0)
        {
            purchasebtn2.SetActive(true);
            nextbtn2.SetActive(false);

        }

        nextbtn0.SetActive(false);

        purchasebtn1.SetActive(false);

        purchasebtn3.SetActive(false);

        purchasebtn4.SetActive(false);

        purchasebtn5.SetActive(false);

        nextbtn1.SetActive(false);

        nextbtn3.SetActive(false);

        nextbtn4.SetActive(false);

        nextbtn5.SetActive(false);

        damagePower.fillAmount = 0.7f;
        rofPower.fillAmount = 0.7f;
        aPower.fillAmount = 0.6f;
        GunHanddle.gunnumber = 2;
        gun1Detail.SetActive(false);

        gun2Detail.SetActive(false);

        gun3Detail.SetActive(true);

        gun4Detail.SetActive(false);

        gun5Detail.SetActive(false);

        gun6Detail.SetActive(false);
    }

    /// <summary>
    /// Selects gun 3, same pattern.
    /// </summary>
    public void gun4detailbtnclick()
    {
        y1.SetActive(false);

        y2.SetActive(false);

        y3.SetActive(false);

        y4.SetActive(true);

        y5.SetActive(false);

        y6.SetActive(false);

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        if (PlayerPrefs.GetInt("unlockgun3") == 1)
        {
            purchasebtn3.SetActive(false);

            nextbtn3.SetActive(true);

        }

        if (PlayerPrefs.GetInt("unlockgun3") == 0)
        {
            purchasebtn3.SetActive(true);
            nextbtn3.SetActive(false);

        }

        nextbtn0.SetActive(false);

        purchasebtn1.SetActive(false);

        purchasebtn2.SetActive(false);

        purchasebtn4.SetActive(false);

        purchasebtn5.SetActive(false);

        nextbtn1.SetActive(false);

        nextbtn2.SetActive(false);

        nextbtn4.SetActive(false);

        nextbtn5.SetActive(false);

        damagePower.fillAmount = 0.8f;
        rofPower.fillAmount = 0.85f;
        aPower.fillAmount = 0.66f;
        GunHanddle.gunnumber = 3;
        gun1Detail.SetActive(false);

        gun2Detail.SetActive(false);

        gun3Detail.SetActive(false);

        gun4Detail.SetActive(true);

        gun5Detail.SetActive(false);

        gun6Detail.SetActive(false);
    }

    /// <summary>
    /// Selects gun 4, same pattern.
    /// </summary>
    public void gun5detailbtnclick()
    {
        y1.SetActive(false);

        y2.SetActive(false);

        y3.SetActive(false);

        y4.SetActive(false);

        y5.SetActive(true);

        y6.SetActive(false);

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));


        if (PlayerPrefs.GetInt("unlockgun4") == 1)
        {
            purchasebtn4.SetActive(false);

            nextbtn4.SetActive(true);

        }

        if (PlayerPrefs.GetInt("unlockgun4") == 0)
        {
            purchasebtn4.SetActive(true);
            nextbtn4.SetActive(false);

        }

        nextbtn0.SetActive(false);

        purchasebtn1.SetActive(false);

        purchasebtn2.SetActive(false);

        purchasebtn3.SetActive(false);

        purchasebtn5.SetActive(false);

        nextbtn1.SetActive(false);

        nextbtn2.SetActive(false);

        nextbtn3.SetActive(false);

        nextbtn5.SetActive(false);

        damagePower.fillAmount = 0.9f;
        rofPower.fillAmount = 0.9f;
        aPower.fillAmount = 0.86f;
        GunHanddle.gunnumber = 4;
        gun1Detail.SetActive(false);

        gun2Detail.SetActive(false);

        gun3Detail.SetActive(false);

        gun4Detail.SetActive(false);

        gun5Detail.SetActive(true);

        gun6Detail.SetActive(false);
    }

    /// <summary>
    /// Selects gun 5, the last and most expensive gun, same pattern.
    /// </summary>
    public void gun6detailbtnclick()
    {
        y1.SetActive(false);

        y2.SetActive(false);

        y3.SetActive(false);

        y4.SetActive(false);

        y5.SetActive(false);

        y6.SetActive(true);

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));


        if (PlayerPrefs.GetInt("unlockgun5") == 1)
        {
            purchasebtn5.SetActive(false);

            nextbtn5.SetActive(true);

        }

        if (PlayerPrefs.GetInt("unlockgun5") == 0)
        {
            purchasebtn5.SetActive(true);
            nextbtn5.SetActive(false);

        }

        nextbtn0.SetActive(false);

        purchasebtn1.SetActive(false);

        purchasebtn2.SetActive(false);

        purchasebtn3.SetActive(false);

        purchasebtn4.SetActive(false);

        nextbtn1.SetActive(false);

        nextbtn2.SetActive(false);

        nextbtn3.SetActive(false);

        nextbtn4.SetActive(false);

        damagePower.fillAmount = 0.92f;
        rofPower.fillAmount = 0.89f;
        aPower.fillAmount = 0.95f;
        GunHanddle.gunnumber = 5;
        gun1Detail.SetActive(false);

        gun2Detail.SetActive(false);

        gun3Detail.SetActive(false);

        gun4Detail.SetActive(false);

        gun5Detail.SetActive(false);

        gun6Detail.SetActive(true);
    }

    /// <summary>
    /// Hides the detail panels for guns 1 to 5, and shows gun 0's panel only while the shop is the
    /// current screen.
    /// </summary>
    public void GunHide()
    {
        if (gunselection == false)
        {
            gun1Detail.SetActive(false);
        }
        else
        {
            gun1Detail.SetActive(true);
        }
        gun2Detail.SetActive(false);

        gun3Detail.SetActive(false);

        gun4Detail.SetActive(false);

        gun5Detail.SetActive(false);

        gun6Detail.SetActive(false);
    }

    /// <summary>
    /// Switches to level select: it sets the flags, turns on the level camera and level buttons,
    /// hides the shop, restarts bg3 and swaps to the medium banner.
    /// </summary>
    public void menustartbtn()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        bg3.Play();

        firstCamera.GetComponent<Camera>().enabled = true;

        gunselection = false;

        levelSelection = true;

        menuCamera.SetActive(false);

        shopManagerGm.SetActive(false);

        ShowTargetGm();

        inappimage.SetActive(false);

        secondcamera.SetActive(false);

        menuButtonGm.SetActive(false);

        levelButtonGm.SetActive(true);

        firstCamera.SetActive(true);
        AdsManager.Instance.showBanner_Medium();
        AdsManager.Instance.hideBanner2();
    }

    /// <summary>
    /// Raises the music volume by 0.071, about one fourteenth of the range. The 0.929 guard keeps
    /// the result at or below 1, for example 0.929 becomes 1.0 and 0.5 becomes 0.571. The new value
    /// is saved and applied to both music sources, then the icons are updated.
    /// </summary>
    public void MusicIncrease(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        if (bar.fillAmount <= 0.929f)
        {
            bar.fillAmount += 0.071f;

        }

        PlayerPrefs.SetFloat("music", bar.fillAmount);


        cam.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");


        cam3.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");

        if (cam.GetComponent<AudioSource>().volume == 0)
        {
            musicon.SetActive(false);
            musicoff.SetActive(true);
        }
        else
        {
            musicon.SetActive(true);
            musicoff.SetActive(false);
        }


    }


    /// <summary>
    /// Clicking the "on" icon mutes music: the bar and both sources go to 0, the value is saved and
    /// the icons switch to "off".
    /// </summary>
    public void music_on_btn_click(Image bar)
    {

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        bar.fillAmount = 0;
        cam.GetComponent<AudioSource>().volume = 0;

        cam3.GetComponent<AudioSource>().volume = 0;

        PlayerPrefs.SetFloat("music", bar.fillAmount);

        cam.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");



        cam3.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");

        if (PlayerPrefs.GetFloat("music") == 0)
        {
            musicon.SetActive(false);
            musicoff.SetActive(true);
        }

    }







    /// <summary>
    /// Clicking the "off" icon sets music to full volume 1 and switches the icons back to "on".
    /// </summary>
    public void music_off_btn_click(Image bar)
    {

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        bar.fillAmount = 1;
        cam.GetComponent<AudioSource>().volume = 1;

        cam3.GetComponent<AudioSource>().volume = 1;

        PlayerPrefs.SetFloat("music", bar.fillAmount);

        cam.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");



        cam3.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");

        if (PlayerPrefs.GetFloat("music") == 1)
        {
            musicon.SetActive(true);
            musicoff.SetActive(false);
        }

    }





    /// <summary>
    /// Lowers music by 0.071 while at least that much remains. Starting from the 0.5 default, seven
    /// steps reach about 0.003 and the guard then stops further steps, so repeated presses do not
    /// reach exactly 0. The icons are not changed here.
    /// </summary>
    public void MusicDecrease(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        if (bar.fillAmount >= 0.071f)
        {
            bar.fillAmount -= 0.071f;
        }

        PlayerPrefs.SetFloat("music", bar.fillAmount);
        cam.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");




        cam3.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");


    }



    /// <summary>
    /// Mutes effects by saving 0 and setting cam2 to it. Clicks read "sound" on each play, so they go
    /// silent from the next click on.
    /// </summary>
    public void sound_on_btn_click(Image bar)
    {

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        bar.fillAmount = 0;


        PlayerPrefs.SetFloat("sound", bar.fillAmount);
        cam2.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("sound");





        if (PlayerPrefs.GetFloat("sound") == 0)
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
        }

    }

    /// <summary>
    /// Sets effects to full volume 1 on bar, pref and cam2, then shows the "on" icon.
    /// </summary>
    public void sound_off_btn_click(Image bar)
    {

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        bar.fillAmount = 1;
        cam2.GetComponent<AudioSource>().volume = 1;

        PlayerPrefs.SetFloat("sound", bar.fillAmount);

        cam2.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("sound");


        if (PlayerPrefs.GetFloat("sound") == 1)
        {
            soundon.SetActive(true);
            soundoff.SetActive(false);
        }

    }

    /// <summary>
    /// The click plays at the volume from before the change. Only the pref and bar change here, not
    /// cam2's AudioSource, and the "on" icon is always shown.
    /// </summary>
    public void soundIncrease(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam2.transform.position, PlayerPrefs.GetFloat("sound"));

        if (bar.fillAmount <= 0.929f)
        {
            bar.fillAmount += 0.071f;

        }

        PlayerPrefs.SetFloat("sound", bar.fillAmount);


        soundon.SetActive(true);
        soundoff.SetActive(false);


        PlayerPrefs.GetFloat("sound");


    }

    /// <summary>
    /// Lowers the saved effects volume by one 0.071 step if at least that much remains; cam2 and
    /// the icons are left as they are.
    /// </summary>
    public void soundDecrease(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam2.transform.position, PlayerPrefs.GetFloat("sound"));

        if (bar.fillAmount >= 0.071f)
        {
            bar.fillAmount -= 0.071f;
        }

        PlayerPrefs.SetFloat("sound", bar.fillAmount);

    }

    /// <summary>
    /// Opens settings and sets settingDialog, so Escape then closes settings instead of opening the
    /// quit dialog.
    /// </summary>
    public void SettingBtnClick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        settingDialog = true;
        menuButtonGm.SetActive(false);
        inappimage.SetActive(false);
        settingGO.SetActive(true);
    }

    /// <summary>
    /// Restores the main menu buttons and the in-app image, then clears settingDialog so Escape
    /// returns to the quit dialog toggle.
    /// </summary>
    public void settingclosebtnclick()
    {

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        settingGO.SetActive(false);

        menuButtonGm.SetActive(true);

        inappimage.SetActive(true);

        settingDialog = false;
    }

    /// <summary>
    /// Leaves the shop for the main menu. Clearing gunselection and store before calling Start
    /// makes Start take the main-menu branch when levelSelection is also false. The banner swap
    /// runs after Start, so it replaces the banners Start showed.
    /// </summary>
    public void backtomenu()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        gunselection = false;

        GunHanddle.gunnumber = 0;

        bg3.Play();

        store = false;

        Start();
        AdsManager.Instance.showBanner_Medium();
        AdsManager.Instance.hideBanner2();
    }


    /// <summary>
    /// Each call flips quitDialog. Opening it shows an ad, the dialog and hides the menu and cash;
    /// the next call restores them.
    /// </summary>
    public void ExitBtnClick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        quitDialog = !quitDialog;

        if (quitDialog)
        {
            AdsManager.Instance.showUnityAdmob();

            quitGO.SetActive(true);

            menuButtonGm.SetActive(false);
            cash.SetActive(false);


        }
        else
        {
            quitGO.SetActive(false);
            menuButtonGm.SetActive(true);
            cash.SetActive(true);
        }
    }
    /// <summary>
    /// Application.Quit has no effect in the editor and closes the player on device builds.
    /// </summary>
    public void yesbtnclick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        Application.Quit();
    }
    /// <summary>
    /// Closes the dialog as ExitBtnClick's closing path does, so the next back press opens it again.
    /// </summary>
    public void nobtnclick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        quitDialog = false;
        quitGO.SetActive(false);
        menuButtonGm.SetActive(true);
        cash.SetActive(true);
    }
    /// <summary>
    /// Opens the developer's store page in the external browser or store app.
    /// </summary>
    public void morebtnclick()
    {

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    /// <summary>
    /// Passes a share title and the game's store link to SocialNetworks.ShareURL.
    /// </summary>
    public void sharebtnclick()
    {

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        SocialNetworks.ShareURL("Sniper Arena- Sniper Shooter 2019:", "https://play.google.com/store/apps/details?id=com.example.sniper.shooter");
    }


    /// <summary>
    /// Opens the game's store page; unlike the other buttons, it plays no click sound.
    /// </summary>
    public void RateUs()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sniper.shooter");
    }




    /// <summary>
    /// Shows all nine level entries, the unlock control and the back button; HideTargetGM switches
    /// off exactly the same set.
    /// </summary>
    public void ShowTargetGm()
    {

        L1.SetActive(true);

        L2.SetActive(true);

        L3.SetActive(true);

        L4.SetActive(true);

        L5.SetActive(true);

        L6.SetActive(true);

        L7.SetActive(true);

        L8.SetActive(true);

        L9.SetActive(true);

        uncloc_levels.SetActive(true);


        backToMenu.SetActive(true);


    }
    public void HideTargetGM()
    {

        L1.SetActive(false);

        L2.SetActive(false);

        L3.SetActive(false);

        L4.SetActive(false);

        L5.SetActive(false);

        L6.SetActive(false);

        L7.SetActive(false);

        L8.SetActive(false);

        L9.SetActive(false);

        uncloc_levels.SetActive(false);

        backToMenu.SetActive(false);
    }


    //levelscripts

    public void heyzapads()
    {

        AdsManager.Instance.ShowInterstitial();

    }





    /// <summary>
    /// Hides the medium banner and loads the scene named "Level1" with the older scene-loading
    /// call; the scene must be in the build settings. The L2L to L6L methods follow the same
    /// pattern, and all are invoked by string name.
    /// </summary>
    public void L1L()
    {
        AdsManager.Instance.hideBanner_Medium();
        Application.LoadLevel("Level1");
    }

    public void L2L()
    {
        AdsManager.Instance.hideBanner_Medium();
        Application.LoadLevel("Level2");
    }

    public void L3L()
    {
        AdsManager.Instance.hideBanner_Medium();
        Application.LoadLevel("Level3");
    }

    public void L4L()
    {
        AdsManager.Instance.hideBanner_Medium();
        Application.LoadLevel("Level4");
    }

    public void L5L()
    {
        AdsManager.Instance.hideBanner_Medium();
        Application.LoadLevel("Level5");
    }

    public void L6L()
    {
        AdsManager.Instance.hideBanner_Medium();
        Application.LoadLevel("Level6");
    }




    /// <summary>
    /// Shows the loading panel right away, runs the interstitial after 2 seconds and loads Level1
    /// after 4 seconds. Invoke delays count in scaled game time. The other five play handlers
    /// differ only in the level they load.
    /// </summary>
    public void PlaybtnClick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);

        Invoke("heyzapads", 2f);
        Invoke("L1L", 4f);
    }


    public void PlaybtnClicktwo()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);

        Invoke("heyzapads", 2f);
        Invoke("L2L", 4f);
    }

    public void PlaybtnClickthree()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        Loading.SetActive(true);


        Invoke("heyzapads", 2f);
        Invoke("L3L", 4f);
    }

    public void PlaybtnClickfour()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);

        Invoke("heyzapads", 2f);
        Invoke("L4L", 4f);
    }

    public void PlaybtnClickfive()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        Loading.SetActive(true);
        Invoke("heyzapads", 2f);
        Invoke("L5L", 4f);
    }

    public void PlaybtnClicksix()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        Loading.SetActive(true);
        Invoke("heyzapads", 2f);
        Invoke("L6L", 4f);
    }



    /// <summary>
    /// Opens the Facebook home page in the external browser.
    /// </summary>
    public void faceBookBtnClick()
    {

        Application.OpenURL("https://www.facebook.com/");

    }

}
