/*
 * Drives the in-game HUD of a Unity scene. At Start it loads saved settings from PlayerPrefs, then
 * shows an XP level and progress bar, counts play time in Update, and toggles the pause, map,
 * death, shop and lever panels. Level changes go through a stored "level" int: NextLevel or one of
 * the a1 to a30 handlers writes it, then PlayLoading looks up the scene name in the nazev table
 * and loads it asynchronously while feeding a progress slider. Pausing sets Time.timeScale to 0,
 * which also freezes the play timer and Invoke delays, so the unpause, restart and level-select
 * paths set it back to 1. openShop must run before closeShop, which reuses the player that
 * openShop stored.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;

public class guiskript : MonoBehaviour
{
    /// <summary>
    /// Buttons that pauseGame switches as a set. Index 3 is shown only while paused and the others
    /// only while playing, so the array needs at least six entries.
    /// </summary>
    public GameObject[] tlacitka;
    /// <summary>
    /// Panels that dead hides. Indexes 0 to 5 are used, and mapa shows index 5 again when the map
    /// closes.
    /// </summary>
    public GameObject[] dalsiToasty;
    /// <summary>
    /// Overlay panels. Index 0 is shown by pauseGame, 2 by dead and 4 by the hint logic. Escape is
    /// ignored while 1, 2 or 4 is active.
    /// </summary>
    public GameObject[] dalsiToasty2;
    public Text casLabel2;
    /// <summary>
    /// Whole seconds of play, raised by one in Update each time more than a second of scaled time
    /// has passed since cas.
    /// </summary>
    public float cass;
    int sekundy;
    int minuty;
    public Slider loadingUI;
    public GameObject tutorial;
    public GameObject Music;
    public Slider VerticalFreeLook;
    public Slider HorizontalFreeLook;
    public Slider sightOfview;
    public GameObject[] Options;
    public Toggle CheckboxBloom;
    BloomOptimized Bloom;
    Image CrosHair;
    public Slider xpBar;
    public Text xpLevel;
    /// <summary>
    /// Parity flag for level-up effects. Its stored value must match a thousand-XP band for LevelUp
    /// to fire, and LevelUp flips it.
    /// </summary>
    int levelUP;
    bool on;
    /// <summary>
    /// Remembers that attack was active when the game paused, so unpausing re-enables it only in
    /// that case.
    /// </summary>
    bool aktivni;

    public GameObject attack;

    /// <summary>
    /// Public copy of the paused state. It is set together with gamepaused in pauseGame.
    /// </summary>
    public bool pauza;
    /// <summary>
    /// The real toggle state. pauseGame flips it on each call, so two calls return to the start
    /// state.
    /// </summary>
    private bool gamepaused;

    public GameObject TlacitkoNaSwitch;
    public GameObject ObjPaky;
    public GameObject textVgui;

    public GameObject shopButton;

    public GameObject[] shopObj;

    /// <summary>
    /// Cached in openShop before the player is deactivated, because tag lookups only find active
    /// objects. closeShop depends on this reference.
    /// </summary>
    private GameObject player;

    public GameObject mapaObj;

    private string nazevLevelu;

    void Start()
    {
        // Unity PlayerPrefs getters return 0 for missing keys, so on a fresh install the music,
        // sound, sensitivity sliders and camera far plane all start at 0.
        CrosHair = GameObject.FindGameObjectWithTag("CrosHair").GetComponent<Image>();


        Music = GameObject.Find("Music");
        Music.GetComponent<AudioSource>().ignoreListenerVolume = true;
        Music.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Music");
        AudioListener.volume = PlayerPrefs.GetFloat("Sound");
        VerticalFreeLook.value = PlayerPrefs.GetFloat("VerticalFreeLook");
        HorizontalFreeLook.value = PlayerPrefs.GetFloat("HorizontalFreeLook");
        print("VerticalFreeLook " + PlayerPrefs.GetFloat("VerticalFreeLook"));
        print("HorizontalFreeLook " + PlayerPrefs.GetFloat("HorizontalFreeLook"));
        sightOfview.value = PlayerPrefs.GetFloat("dohled");
        Camera.main.farClipPlane = PlayerPrefs.GetFloat("dohled");

        // Outside the tutorial scene, the hint panel appears only for the first few loads. Once
        // the "napoveda" counter passes 2, it is hidden at once.
        if (SceneManager.GetActiveScene().name != "0_Combat tutorial")
        {
            if (PlayerPrefs.GetInt("napoveda") > 2)
            {
                napovedaOFF();
            }
            else
            {
                dalsiToasty2[4].SetActive(true);
            }
        }

        // Runs in every scene, the tutorial included, so each load raises the hint counter at
        // least once. When the hint was already hidden above, the counter goes up twice.
        Invoke("napovedaOFF", 3f);

        CheckboxBloom.isOn = false;

        levelUP = PlayerPrefs.GetInt("levelUP");
        // The saved parity is loaded first so XPBarCheck compares the XP against the last level-up
        // already played.
        XPBarCheck();
    }

    public void XPBarCheck()
    {
        //xp
        float xpGet = PlayerPrefs.GetFloat("xp");
        // The displayed level is taken from the leading digits of the raw XP text. For example,
        // 4500 gives "4 LVL" and 12345 gives "12 LVL". From 10000 up the level takes two digits.
        // Below 1000 the level is 0.
        string xpStr = xpGet.ToString();

        if (xpGet < 1000f)
            xpLevel.text = "0 LVL";
        else if (xpGet < 10000f)
            xpLevel.text = xpStr[0] + " LVL";
        else
            xpLevel.text = xpStr[0] + "" + xpStr[1] + " LVL";

        // The checks pair each thousand band with a parity. For example, at 2500 XP with a flag of
        // 0, LevelUp(1) fires and stores 1, so later calls at 2600 do nothing. Moving to 3200 then
        // matches the 1 and sets 0. The bounds are strict, so exact multiples of 1000 match no
        // band, and nothing fires past 21000.
        if (xpGet > 2000f && xpGet < 3000f && levelUP == 0)
        {
            LevelUp(1);
        }
        if (xpGet > 3000f && xpGet < 4000f && levelUP == 1)
        {
            LevelUp(0);
        }
        if (xpGet > 4000f && xpGet < 5000f && levelUP == 0)
        {
            LevelUp(1);
        }
        if (xpGet > 5000f && xpGet < 6000f && levelUP == 1)
        {
            LevelUp(0);
        }
        if (xpGet > 6000f && xpGet < 7000f && levelUP == 0)
        {
            LevelUp(1);
        }
        if (xpGet > 7000f && xpGet < 8000f && levelUP == 1)
        {
            LevelUp(0);
        }
        if (xpGet > 8000f && xpGet < 9000f && levelUP == 0)
        {
            LevelUp(1);
        }
        if (xpGet > 9000f && xpGet < 10000f && levelUP == 1)
        {
            LevelUp(0);
        }
        if (xpGet > 10000f && xpGet < 11000f && levelUP == 0)
        {
            LevelUp(1);
        }
        if (xpGet > 11000f && xpGet < 12000f && levelUP == 1)
        {
            LevelUp(0);
        }
        if (xpGet > 12000f && xpGet < 13000f && levelUP == 0)
        {
            LevelUp(1);
        }
        if (xpGet > 13000f && xpGet < 14000f && levelUP == 1)
        {
            LevelUp(0);
        }
        if (xpGet > 14000f && xpGet < 15000f && levelUP == 0)
        {
            LevelUp(1);
        }
        if (xpGet > 15000f && xpGet < 16000f && levelUP == 1)
        {
            LevelUp(0);
        }
        if (xpGet > 16000f && xpGet < 17000f && levelUP == 0)
        {
            LevelUp(1);
        }
        if (xpGet > 17000f && xpGet < 18000f && levelUP == 1)
        {
            LevelUp(0);
        }
        if (xpGet > 18000f && xpGet < 19000f && levelUP == 0)
        {
            LevelUp(1);
        }
        if (xpGet > 19000f && xpGet < 20000f && levelUP == 1)
        {
            LevelUp(0);
        }
        if (xpGet > 20000f && xpGet < 21000f && levelUP == 0)
        {
            LevelUp(1);
        }
        // The bar scale is clamped at 21 thousand, so any higher XP shows an empty bar at the top
        // level.
        if (xpGet > 21000f)
        {
            xpGet = 21000f;
        }
        // XP is now in thousands, so 2750 becomes 2.75 before the floor is removed below.
        xpGet *= 0.001f;

        float tmp = xpGet;

        // This takes the whole-thousand floor, from 0 up to 21, so 1500 gives a bar of 0.5 and 500
        // gives 0.5.
        if (tmp >= 2f && tmp < 3f)
        {
            tmp = 2f;
        }
        else if (tmp >= 3f && tmp < 4f)
        {
            tmp = 3f;
        }
        else if (tmp >= 4f && tmp < 5f)
        {
            tmp = 4f;
        }
        else if (tmp >= 5f && tmp < 6f)
        {
            tmp = 5f;
        }
        else if (tmp >= 6f && tmp < 7f)
        {
            tmp = 6f;
        }
        else if (tmp >= 7f && tmp < 8f)
        {
            tmp = 7f;
        }
        else if (tmp >= 8f && tmp < 9f)
        {
            tmp = 8f;
        }
        else if (tmp >= 9f && tmp < 10f)
        {
            tmp = 9f;
        }
        else if (tmp >= 10f && tmp < 11f)
        {
            tmp = 10f;
        }
        else if (tmp >= 11f && tmp < 12f)
        {
            tmp = 11f;
        }
        else if (tmp >= 12f && tmp < 13f)
        {
            tmp = 12f;
        }
        else if (tmp >= 13f && tmp < 14f)
        {
            tmp = 13f;
        }
        else if (tmp >= 14f && tmp < 15f)
        {
            tmp = 14f;
        }
        else if (tmp >= 15f && tmp < 16f)
        {
            tmp = 15f;
        }
        else if (tmp >= 16f && tmp < 17f)
        {
            tmp = 16f;
        }
        else if (tmp >= 17f && tmp < 18f)
        {
            tmp = 17f;
        }
        else if (tmp >= 18f && tmp < 19f)
        {
            tmp = 18f;
        }
        else if (tmp >= 19f && tmp < 20f)
        {
            tmp = 19f;
        }
        else if (tmp >= 20f && tmp < 21f)
        {
            tmp = 20f;
        }
        else if (tmp >= 21f && tmp < 22f)
        {
            tmp = 21f;
        }
        else if (tmp >= 21f)
        {
            tmp = 21f;
        }
        else if (tmp < 1f)
        {
            tmp = 0f;
        }
        else
        {
            tmp = 1f;
        }

        // Leaves only the fraction inside the current thousand. For example, 2.75 minus 2 gives
        // 0.75, and rounding to two decimals gives a bar value of 0.75.
        xpGet -= tmp;
        xpGet = float.Parse(xpGet.ToString("F2"));
        xpBar.value = xpGet;
        if (xpGet > 1)
        {
            xpBar.value = 0;
            XPBarCheck();
        }
    }

    /// <summary>
    /// Stores the new parity both in memory and in PlayerPrefs so the same band does not fire again
    /// after a reload. The sound is not restarted if it is already playing.
    /// </summary>
    void LevelUp(int num)
    {
        levelUP = num;
        PlayerPrefs.SetInt("levelUP",num);
        xpBar.GetComponent<Animation>().Play();
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Hides the hint panel and counts one more showing in PlayerPrefs. Start uses that count to
    /// stop showing the hint after a few loads.
    /// </summary>
    public void napovedaOFF()
    {
        dalsiToasty2[4].SetActive(false);
        PlayerPrefs.SetInt("napoveda", PlayerPrefs.GetInt("napoveda") + 1);
    }

    /// <summary>
    /// true saves the horizontal slider and false the vertical one, under the same keys that Start
    /// reads back.
    /// </summary>
    public void Citlivost(bool volba)
    {
        if (volba)
        {
            PlayerPrefs.SetFloat("HorizontalFreeLook", HorizontalFreeLook.value);
        }
        else
        {
            PlayerPrefs.SetFloat("VerticalFreeLook", VerticalFreeLook.value);
        }
    }

    /// <summary>
    /// Saves the view distance and applies it to the main camera at once. Start applies the same
    /// saved value on the next load.
    /// </summary>
    public void dohledKamery()
    {
        PlayerPrefs.SetFloat("dohled", sightOfview.value);
        Camera.main.farClipPlane = PlayerPrefs.GetFloat("dohled");
    }

    /// <summary>
    /// Switches between the two options pages. Whichever page is active is hidden and the other is
    /// shown.
    /// </summary>
    public void OptionsMethod()
    {
        if (Options[0].activeSelf)
        {
            Options[1].SetActive(true);
            Options[0].SetActive(false);
        }
        else
        {
            Options[0].SetActive(true);
            Options[1].SetActive(false);
        }
    }

    /// <summary>
    /// Freezes the game and shows the death panel. Escape is blocked while that panel is active, so
    /// pauseGame cannot unfreeze it, and Restart resets the time scale.
    /// </summary>
    public void dead()
    {
        CrosHair.enabled = false;
        Time.timeScale = 0;
        dalsiToasty2[2].SetActive(true);
        dalsiToasty[0].SetActive(false);
        dalsiToasty[1].SetActive(false);
        dalsiToasty[2].SetActive(false);
        dalsiToasty[3].SetActive(false);
        dalsiToasty[4].SetActive(false);
        dalsiToasty[5].SetActive(false);
    }

    /// <summary>
    /// Works through pauseGame. After the toggle, a paused state opens the map and hides the resume
    /// button that pauseGame just showed. An unpaused state closes the map and shows dalsiToasty[5]
    /// again.
    /// </summary>
    public void mapa()
    {
        dalsiToasty2[1].SetActive(false);
        pauseGame();
        if (gamepaused)
        {
            tlacitka[3].SetActive(false);
            mapaObj.SetActive(true);
        }
        else
        {
            Time.timeScale = 1f;
            mapaObj.SetActive(false);
            dalsiToasty[5].SetActive(true);
        }
    }

    public void pauseGame()
    {
        gamepaused = !gamepaused;
        if (gamepaused)
        {
            // The loop starts at 1 so that index 0, the pause panel shown just below, is not
            // touched first.
            for (int i = 1; i < dalsiToasty2.Length; i++)
            {
                dalsiToasty2[i].SetActive(false);
            }

            if (attack.activeSelf)
            {
                aktivni = true;
                attack.SetActive(false);
            }

            dalsiToasty2[0].SetActive(true);
            Time.timeScale = 0f;
            pauza = true;
            tlacitka[0].SetActive(false);
            tlacitka[1].SetActive(false);
            tlacitka[2].SetActive(false);
            tlacitka[3].SetActive(true);
            tlacitka[4].SetActive(false);
            tlacitka[5].SetActive(false);
            // Both branches reset the options view to its first page, so reopening the pause menu
            // never starts on the second page.
            Options[0].SetActive(true);
            Options[1].SetActive(false);
            CrosHair.enabled = false;
        }
        else
        {
            if (aktivni)
            {
                aktivni = false;
                attack.SetActive(true);
            }

            dalsiToasty2[0].SetActive(false);
            Time.timeScale = 1f;
            pauza = false;
            tlacitka[0].SetActive(true);
            tlacitka[1].SetActive(true);
            tlacitka[2].SetActive(true);
            tlacitka[3].SetActive(false);
            tlacitka[4].SetActive(true);
            tlacitka[5].SetActive(true);
            Options[0].SetActive(true);
            Options[1].SetActive(false);
            CrosHair.enabled = true;
        }
    }

    public void toMainMenu()
    {
        Application.LoadLevel("mainMenu");
    }

    public void kampan()
    {
        Application.LoadLevelAsync("1_Hradek");
    }

    public void NextLevel()
    {
        // Guards against a double press: a second call before the scene changes would add to
        // "level" a second time and skip a stage.
        if (Startlevel)
        {
            return;
        }
        Startlevel = true;
        print("level " + PlayerPrefs.GetInt("level"));
        PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level") + 1);
        StartCoroutine(PlayLoading());
    }

    /// <summary>
    /// Maps each stored level number to its scene. There are 32 entries, so valid levels are 0 to
    /// 31. Level 30 is the last stage, and NextLevel after it stores 31, which loads mainMenu.
    /// </summary>
    string[] nazev = new string[]{"mainMenu", "1_les", "1_les", "1_les", "1_les", "1_les", "1_les", "1_les", //0-7
                                    "2_stroghold", "2_stroghold", "2_stroghold", "2_stroghold", "2_stroghold", "2_stroghold", "2_stroghold", // 8-14
                                    "3_farma", "3_farma", "3_farma", "3_farma", "3_farma", "3_farma", //15-20
                                    "4_skaly", "4_skaly", "4_skaly", "4_skaly", "4_skaly", // 21-25
                                    "5_zimni hrad", "5_zimni hrad", "5_zimni hrad", "5_zimni hrad", "5_zimni hrad", "mainMenu"}; //26-30

    /// <summary>
    /// Reads "level" again at run time, so it loads whatever the caller stored just before.
    /// Yielding a plain value waits one frame, so the slider takes the load progress once per frame
    /// until the operation finishes.
    /// </summary>
    IEnumerator PlayLoading()
    {
        print("WWW");
        print("levelB " + PlayerPrefs.GetInt("level"));
        loadingUI.gameObject.SetActive(true);
        AsyncOperation operation = Application.LoadLevelAsync(nazev[PlayerPrefs.GetInt("level")]);
        while (!operation.isDone)
        {
            yield return operation.isDone;
            loadingUI.value = operation.progress;
        }
        Debug.Log("load done");
    }

    /// <summary>
    /// The time scale is global and survives a scene load, so it is reset here. Otherwise a restart
    /// from the death or pause screen would start frozen.
    /// </summary>
    public void Restart()
    {
        Time.timeScale = 1f;
        Application.LoadLevel(Application.loadedLevel);
    }

    void Update()
    {

        // Escape toggles pause only while the overlays at indexes 1, 2 and 4 are all hidden, so it
        // cannot close the death screen or the hint.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (!dalsiToasty2[2].activeSelf && !dalsiToasty2[1].activeSelf && !dalsiToasty2[4].activeSelf)
                pauseGame();
        }


        // Time.time is scaled, so the timer stops while paused. cas is reset to the current time,
        // so at most one second is added per frame. For example, cass at 75 shows "1:15".
        if (Time.time - cas > 1)
        {
            cass++;
            sekundy = (int)(cass % 60);
            minuty = (int)(cass / 60);

            casLabel2.text = String.Format("{0:0}:{1:00}", minuty, sekundy);
            cas = Time.time;
        }
    }

    /// <summary>
    /// Uses whatever object ObjPaky holds. An object with an Animation is treated as a lever: it
    /// notifies its root's skriptNaPaky when present, plays its sound and animation, and is renamed
    /// "SwitchDone". Any other object must carry a SkriptNaText component, whose text is shown in
    /// the GUI panel.
    /// </summary>
    public void TahnoutPakou()
    {
        if (ObjPaky == null)
            return;
        if (ObjPaky.GetComponent<Animation>() != null)
        {
            TlacitkoNaSwitch.SetActive(false);
            if (ObjPaky.transform.root.GetComponent<skriptNaPaky>() != null)
                ObjPaky.transform.root.GetComponent<skriptNaPaky>().pridat();
            ObjPaky.GetComponent<AudioSource>().Play();
            ObjPaky.GetComponent<Animation>().Play();
            ObjPaky.name = "SwitchDone";
        }
        else
        {
            TlacitkoNaSwitch.SetActive(false);
            textVgui.SetActive(true);
            textVgui.GetComponentInChildren<Text>().text = ObjPaky.GetComponent<SkriptNaText>().texxt;
        }
    }

    /// <summary>
    /// The shop scene loads additively on top of this one. The player and this canvas are disabled
    /// rather than destroyed, so closeShop can restore them.
    /// </summary>
    public void openShop()
    {
        shopObj[0].SetActive(false);
        shopObj[1].SetActive(false);

        tlacitka[1].SetActive(false);

        player = GameObject.FindGameObjectWithTag("Player");
        player.SetActive(false);

        GetComponent<Canvas>().enabled = false;

        SceneManager.LoadScene("shop", LoadSceneMode.Additive);
    }

    public void closeShop()
    {
        shopObj[0].SetActive(true);
        shopObj[1].SetActive(true);

        tlacitka[1].SetActive(true);

        // The HeroCtrl call runs before the player is reactivated, and the coin label is reread
        // from "gold" so purchases made in the shop show up here.
        player.GetComponent<HeroCtrl>().updateSipyAshurikeny();
        player.SetActive(true);

        GetComponent<Canvas>().enabled = true;

        coinLabel.text = PlayerPrefs.GetInt("gold").ToString();

        SceneManager.UnloadSceneAsync("shop");
    }

    public Text coinLabel;


    /// <summary>
    /// Set by NextLevel and never cleared in this class, so only the first call per scene load
    /// counts.
    /// </summary>
    bool Startlevel;
    /// <summary>
    /// Time.time at the last timer tick that Update counted.
    /// </summary>
    float cas;
    /// <summary>
    /// Shared guard for all the a1 to a30 handlers, so only the first level choice per scene load
    /// takes effect.
    /// </summary>
    bool done;
    /// <summary>
    /// Each of these handlers unfreezes time first, because Invoke delays run on scaled time and
    /// would never fire while paused. It then stores its level number and calls hra after half a
    /// second.
    /// </summary>
    public void a1()
    {
        if (done)
        {
            return;
        }

        done = true;
        print("DDD");
        Time.timeScale = 1f;
        // The scene actually loaded comes from nazev at this index. For 1 that is "1_les", the
        // same name written to nazevLevelu.
        PlayerPrefs.SetInt("level", 1);
        nazevLevelu = "1_les";
        Invoke("hra", 0.5f);
    }

    public void a2()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 2);
        nazevLevelu = "1_les";
        Invoke("hra", 0.5f);
    }

    public void a3()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 3);
        nazevLevelu = "1_les";
        Invoke("hra", 0.5f);
    }

    public void a4()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 4);
        nazevLevelu = "1_les";
        Invoke("hra", 0.5f);
    }

    public void a5()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 5);
        nazevLevelu = "1_les";
        Invoke("hra", 0.5f);
    }

    public void a6()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 6);
        nazevLevelu = "1_les";
        Invoke("hra", 0.5f);
    }

    public void a7()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 7);
        nazevLevelu = "1_les";
        Invoke("hra", 0.5f);
    }

    //2
    public void a8()
    {
        // Levels 8 to 14 use the same pattern and map to "2_stroghold" in nazev.
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 8);
        nazevLevelu = "2_stroghold";
        Invoke("hra", 0.5f);
        print("ff");
    }

    public void a9()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 9);
        nazevLevelu = "2_stroghold";
        Invoke("hra", 0.5f);
    }

    public void a10()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 10);
        nazevLevelu = "2_stroghold";
        Invoke("hra", 0.5f);
    }

    public void a11()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 11);
        nazevLevelu = "2_stroghold";
        Invoke("hra", 0.5f);
    }

    public void a12()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 12);
        nazevLevelu = "2_stroghold";
        Invoke("hra", 0.5f);
    }

    public void a13()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 13);
        nazevLevelu = "2_stroghold";
        Invoke("hra", 0.5f);
    }

    public void a14()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 14);
        nazevLevelu = "2_stroghold";
        Invoke("hra", 0.5f);
    }

    //3
    public void a15()
    {
        // Levels 15 to 20 map to "3_farma" through nazev.
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 15);
        nazevLevelu = "3_farma";
        Invoke("hra", 0.5f);
    }

    public void a16()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 16);
        nazevLevelu = "3_farma";
        Invoke("hra", 0.5f);
    }

    public void a17()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 17);
        nazevLevelu = "3_farma";
        Invoke("hra", 0.5f);
    }

    public void a18()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 18);
        nazevLevelu = "3_farma";
        Invoke("hra", 0.5f);
    }

    public void a19()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 19);
        nazevLevelu = "3_farma";
        Invoke("hra", 0.5f);
    }

    public void a20()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 20);
        nazevLevelu = "3_farma";
        Invoke("hra", 0.5f);
    }

    //4
    public void a21()
    {
        // Levels 21 to 25 map to "4_skaly" through nazev.
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 21);
        nazevLevelu = "4_skaly";
        Invoke("hra", 0.5f);
    }

    public void a22()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 22);
        nazevLevelu = "4_skaly";
        Invoke("hra", 0.5f);
    }

    public void a23()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 23);
        nazevLevelu = "4_skaly";
        Invoke("hra", 0.5f);
    }

    public void a24()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 24);
        nazevLevelu = "4_skaly";
        Invoke("hra", 0.5f);
    }

    public void a25()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 25);
        nazevLevelu = "4_skaly";
        Invoke("hra", 0.5f);
    }

    //5
    public void a26()
    {
        // Levels 26 to 30 map to "5_zimni hrad" through nazev.
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 26);
        nazevLevelu = "5_zimni hrad";
        Invoke("hra", 0.5f);
    }

    public void a27()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 27);
        nazevLevelu = "5_zimni hrad";
        Invoke("hra", 0.5f);
    }

    public void a28()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 28);
        nazevLevelu = "5_zimni hrad";
        Invoke("hra", 0.5f);
    }

    public void a29()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 29);
        nazevLevelu = "5_zimni hrad";
        Invoke("hra", 0.5f);
    }

    public void a30()
    {
        if (done)
        {
            return;
        }

        done = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("level", 30);
        nazevLevelu = "5_zimni hrad";
        Invoke("hra", 0.5f);
    }

    /// <summary>
    /// The target of the delayed Invoke in the a1 to a30 handlers. It starts the same loading
    /// coroutine as NextLevel, using the "level" value that the handler stored.
    /// </summary>
    public void hra()
    {
        print("CC");
        StartCoroutine(PlayLoading());
    }
}
