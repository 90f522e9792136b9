/*
 * Runs one level of a throwing game from the ball's side. Start turns the loaded scene name into
 * feature flags for timed bottle removal, shields and bombs. Update then checks the static score
 * against the level's cumulative win total, counts down the timer, runs the timed events and turns
 * a press and release into a throw. The trigger and collision callbacks score bottle hits, show
 * glass and explosion effects and end the run on bombs. Score lives in the static counthit, so it
 * carries across scene loads, and the restart methods rewind it to a saved static before
 * reloading.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// The script uses GetComponent&lt;AudioSource&gt;, the legacy rigidbody shortcut and trigger and
/// collision callbacks, so its object needs an AudioSource, a Rigidbody and colliders for these
/// paths to work.
/// </summary>
public class throwball4 : MonoBehaviour
{
    /// <summary>
    /// Score captured at the last win in Update; restart() rewinds counthit to it. Because it is
    /// static it survives scene reloads, and it starts at 0 before any win.
    /// </summary>
    public static int onRestartScore = 0;
    /// <summary>
    /// Seconds left in the level. Update lowers it by Time.deltaTime only while the level is
    /// unfinished and copies it to the slider. The timed groups compare against this falling value,
    /// and the time-up path overwrites it with 10000000.
    /// </summary>
    public float count = 15f;
    private bool over;
    public GameObject cube;
    /// <summary>
    /// istime through istime5 each match exactly one scene, level16 to level21, where bottles and
    /// arrows are hidden on a schedule. istime6 covers level22 to level26 and istime7 covers
    /// level27 to level30, where bottles are animated instead. The scene lists do not overlap, so
    /// at most one of these flags is true.
    /// </summary>
    private bool istime;
    private bool istime1;
    private bool istime2;
    private bool istime3;
    private bool istime4;
    private bool istime5;
    private bool istime6;
    private bool istime7;
    /// <summary>
    /// Set by a win branch in Update. It stops the countdown and the time-up check, and it keeps
    /// the istime6 all-bottles-gone check from showing game over after a win.
    /// </summary>
    private bool isgameComplete;
    /// <summary>
    /// On shield levels, Update hides shield1 and shield2 when counthit reaches certain fixed
    /// scores.
    /// </summary>
    private bool isShield;
    /// <summary>
    /// Bomb-named objects only end the game in OnTriggerEnter when this is set. Start also uses it
    /// to hide explosion1.
    /// </summary>
    private bool isBomb;
    /// <summary>
    /// Guards the level-up sound so it plays at most once per scene, even if a win branch runs on
    /// more than one frame.
    /// </summary>
    private bool isAudio;
    public Transform Spwan;
    public GameObject img;
    public GameObject shield1;
    public GameObject shield2;
    public GameObject shield3;
    public GameObject shield4;
    public GameObject shield5;
    /// <summary>
    /// Score this level began from, written every frame by the current level's branch in Update:
    /// level1 writes 0, level2 writes 30, level3 writes 60 and so on. restartwin() rewinds counthit
    /// to it.
    /// </summary>
    public static int onRestartwin;
    [HideInInspector]
    public bool gamewin;
    [HideInInspector]
    public bool gameisover;
    public GameObject explosion1;
    public GameObject explosion2;
    public GameObject explosion3;
    /// <summary>
    /// Object hidden on a win, time-up or bomb. Update replaces it with whatever collider the Fire1
    /// ray hits on the ball layer.
    /// </summary>
    public GameObject CurrentPlayer;
    public Transform SpwanPoint;
    /// <summary>
    /// Reused raycast result, overwritten on each Fire1 press that hits the ball layer.
    /// </summary>
    private RaycastHit hit;
    public Slider slide;
    public AudioSource aud;
    public AudioClip glassbreak;
    public AudioClip timeup;
    public AudioClip bombsound;
    public AudioClip shieldbreak;
    public AudioClip levelup;
    public AudioClip throw1;
    public GameObject arrow1;
    public GameObject arrow2;
    public GameObject arrow3;
    public GameObject arrow4;
    public GameObject arrow5;
    public GameObject bottle1;
    public GameObject bottle2;
    public GameObject bottle3;
    public GameObject bottle4;
    public GameObject bottle5;
    public Text obj;
    public GameObject pausepanel;
    public GameObject levelpanel;
    public GameObject pause;
    public GameObject resume;
    /// <summary>
    /// Running score. Each bottle trigger adds 10, and because the field is static it accumulates
    /// across levels. Every win total and shield value in Update is an absolute value of this
    /// score, not a per-level count.
    /// </summary>
    public static int counthit;
    /// <summary>
    /// Screen positions of the press and the release. DoInput replaces their z before converting
    /// them to world space.
    /// </summary>
    private Vector3 touchStart;
    private Vector3 touchEnd;
    /// <summary>
    /// Set only when the press ray hits the ball layer. DoInput throws only while it is set and
    /// clears it, so each press gives at most one throw.
    /// </summary>
    private bool touched;
    public GameObject bomb1;
    public GameObject bomb2;
    public GameObject bomb3;
    public GameObject glass1;
    public GameObject glass2;
    public GameObject glass3;
    public GameObject glass4;
    public GameObject glass5;
    public GameObject star;
    public GameObject gameover;
    /// <summary>
    /// Layer mask for the "Water" layer, built in Start. The Fire1 ray only reports hits on objects
    /// in that layer.
    /// </summary>
    private int ballLayerMask;
    public int highscores;
    private Vector3 touchStartWorld;
    private Vector3 touchEndWorld;
    private GameObject instcube;
    /// <summary>
    /// Ad guard shared by the time-up path, loadpanel and scaletime, so those three paths show at
    /// most one interstitial per scene between them. It is an instance field, so it resets when the
    /// scene reloads.
    /// </summary>
    private bool isadshow;
    private void Start()
    {
        // Time.timeScale is global and survives scene loads. The win, time-up, bomb and pause
        // paths all leave it at 0, so each new scene must set it back to 1 before play.
        Time.timeScale = 1f;
        this.isAudio = true;
        this.gamewin = false;
        this.gameisover = false;
        this.levelpanel.SetActive(false);
        this.pausepanel.SetActive(false);
        // Falls back to 0 when no high score has been saved yet.
        this.highscores = PlayerPrefs.GetInt("highscore", 0);
        // Shows the score carried in from earlier levels, for example 30 when level2 starts after
        // a level1 win.
        this.obj.text = "Score:" + throwball4.counthit.ToString();
        this.ballLayerMask = LayerMask.GetMask("Water");
        this.gameover.SetActive(false);
        if (Application.loadedLevelName == "level16")
        {
            this.istime = true;
        }
        else
        {
            this.istime = false;
        }
        if (Application.loadedLevelName == "level17")
        {
            this.istime1 = true;
        }
        else
        {
            this.istime1 = false;
        }
        if (Application.loadedLevelName == "level18")
        {
            this.istime2 = true;
        }
        else
        {
            this.istime2 = false;
        }
        if (Application.loadedLevelName == "level19")
        {
            this.istime3 = true;
        }
        else
        {
            this.istime3 = false;
        }
        if (Application.loadedLevelName == "level20")
        {
            this.istime4 = true;
        }
        else
        {
            this.istime4 = false;
        }
        if (Application.loadedLevelName == "level21")
        {
            this.istime5 = true;
        }
        else
        {
            this.istime5 = false;
        }
        if (Application.loadedLevelName == "level22" || Application.loadedLevelName == "level23" || Application.loadedLevelName == "level24" || Application.loadedLevelName == "level25" || Application.loadedLevelName == "level26")
        {
            this.istime6 = true;
        }
        else
        {
            this.istime6 = false;
        }
        if (Application.loadedLevelName == "level27" || Application.loadedLevelName == "level28" || Application.loadedLevelName == "level29" || Application.loadedLevelName == "level30")
        {
            this.istime7 = true;
        }
        else
        {
            this.istime7 = false;
        }
        // level9, level10 and level15 also appear in the bomb list below, so those scenes get both
        // shields and bombs.
        if (Application.loadedLevelName == "level14" || Application.loadedLevelName == "level15" || Application.loadedLevelName == "level8" || Application.loadedLevelName == "level9" || Application.loadedLevelName == "level10")
        {
            this.isShield = true;
        }
        else
        {
            this.isShield = false;
        }
        if (Application.loadedLevelName == "level15" || Application.loadedLevelName == "level13" || Application.loadedLevelName == "level4" || Application.loadedLevelName == "level5" || Application.loadedLevelName == "level10" || Application.loadedLevelName == "level9" || Application.loadedLevelName == "level6" || Application.loadedLevelName == "level7")
        {
            this.isBomb = true;
        }
        else
        {
            this.isBomb = false;
        }
        Time.timeScale = 1f;
        this.resume.SetActive(false);
        this.pausepanel.SetActive(false);
        // Only explosion1 is hidden here. explosion2 and explosion3 are switched on by the bomb
        // branches but left as the scene sets them.
        if (this.isBomb)
        {
            this.explosion1.SetActive(false);
        }
    }
    private void Update()
    {
        // On level22 to level26, if all five bottles are inactive before a win, the game-over
        // panel is shown every frame. This path neither freezes time nor hides the ball.
        if (this.istime6 && !this.isgameComplete && !this.bottle1.activeSelf && !this.bottle2.activeSelf && !this.bottle3.activeSelf && !this.bottle4.activeSelf && !this.bottle5.activeSelf)
        {
            this.gameover.SetActive(true);
        }
        // Each levelN branch stores the score this level started from and wins when counthit
        // equals the cumulative total. For example, level1 runs from 0 to 30 and level2 from 30 to
        // 60, which is three hits of 10. Equality is enough because every hit adds exactly 10 and
        // all totals are multiples of 10, so the score passes through each total on its way up.
        if (Application.loadedLevelName == "level1")
        {
            throwball4.onRestartwin = 0;
            // The win hides CurrentPlayer, the ball this script sits on, so Update stops after this
            // frame and loadpanel is queued once; the ad guard in loadpanel keeps the ad to one
            // showing per level.
            if (throwball4.counthit == 30)
            {
                // restart() later rewinds counthit to the score at this win.
                throwball4.onRestartScore = throwball4.counthit;
                this.CurrentPlayer.SetActive(false);
                // Also hides the object held in the clon field of cube's instan component; every
                // win and bomb path does the same.
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                // The 2 second delay is in scaled time, so the star and level-up sound show before
                // loadpanel freezes the game.
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level2")
        {
            throwball4.onRestartwin = 30;
            if (throwball4.counthit == 60)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level3")
        {
            throwball4.onRestartwin = 60;
            if (throwball4.counthit == 100)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level4")
        {
            throwball4.onRestartwin = 100;
            if (throwball4.counthit == 140)
            {
                // Bomb levels also switch off their bomb colliders on a win, so those objects stop
                // raising trigger contacts after the level is won.
                this.bomb1.GetComponent<BoxCollider>().enabled = false;
                throwball4.onRestartScore = throwball4.counthit;
                // gamewin is set by most win branches, but the level1, level2, level3 and level13
                // branches leave it false.
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level5")
        {
            throwball4.onRestartwin = 140;
            if (throwball4.counthit == 180)
            {
                this.bomb1.GetComponent<BoxCollider>().enabled = false;
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level6")
        {
            throwball4.onRestartwin = 180;
            if (throwball4.counthit == 220)
            {
                this.bomb1.GetComponent<BoxCollider>().enabled = false;
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level7")
        {
            throwball4.onRestartwin = 220;
            if (throwball4.counthit == 250)
            {
                // level7 turns off all three bomb colliders and level10 turns off two, while the
                // other bomb levels turn off only bomb1.
                this.bomb1.GetComponent<BoxCollider>().enabled = false;
                this.bomb2.GetComponent<BoxCollider>().enabled = false;
                this.bomb3.GetComponent<BoxCollider>().enabled = false;
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level8")
        {
            throwball4.onRestartwin = 250;
            if (throwball4.counthit == 300)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level9")
        {
            throwball4.onRestartwin = 300;
            if (throwball4.counthit == 340)
            {
                this.bomb1.GetComponent<BoxCollider>().enabled = false;
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level10")
        {
            throwball4.onRestartwin = 340;
            if (throwball4.counthit == 380)
            {
                this.bomb1.GetComponent<BoxCollider>().enabled = false;
                this.bomb2.GetComponent<BoxCollider>().enabled = false;
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level11")
        {
            throwball4.onRestartwin = 380;
            if (throwball4.counthit == 410)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level12")
        {
            throwball4.onRestartwin = 410;
            if (throwball4.counthit == 450)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level13")
        {
            throwball4.onRestartwin = 450;
            if (throwball4.counthit == 490)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level14")
        {
            throwball4.onRestartwin = 490;
            if (throwball4.counthit == 530)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level15")
        {
            throwball4.onRestartwin = 530;
            if (throwball4.counthit == 550)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level16")
        {
            throwball4.onRestartwin = 550;
            if (throwball4.counthit == 580)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level17")
        {
            throwball4.onRestartwin = 580;
            if (throwball4.counthit == 620)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level18")
        {
            throwball4.onRestartwin = 620;
            if (throwball4.counthit == 670)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level19")
        {
            throwball4.onRestartwin = 670;
            if (throwball4.counthit == 720)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level20")
        {
            throwball4.onRestartwin = 720;
            if (throwball4.counthit == 770)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level21")
        {
            throwball4.onRestartwin = 770;
            if (throwball4.counthit == 820)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        // level22 starts at 820 and wins at 830, so a single bottle hit completes it.
        if (Application.loadedLevelName == "level22")
        {
            throwball4.onRestartwin = 820;
            if (throwball4.counthit == 830)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level23")
        {
            throwball4.onRestartwin = 830;
            if (throwball4.counthit == 850)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level24")
        {
            throwball4.onRestartwin = 850;
            if (throwball4.counthit == 880)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level25")
        {
            throwball4.onRestartwin = 880;
            if (throwball4.counthit == 920)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level26")
        {
            throwball4.onRestartwin = 920;
            if (throwball4.counthit == 970)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level27")
        {
            throwball4.onRestartwin = 970;
            if (throwball4.counthit == 990)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level28")
        {
            throwball4.onRestartwin = 990;
            if (throwball4.counthit == 1020)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level29")
        {
            throwball4.onRestartwin = 1020;
            if (throwball4.counthit == 1060)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        if (Application.loadedLevelName == "level30")
        {
            throwball4.onRestartwin = 1060;
            if (throwball4.counthit == 1110)
            {
                throwball4.onRestartScore = throwball4.counthit;
                this.gamewin = true;
                this.CurrentPlayer.SetActive(false);
                this.cube.GetComponent<instan>().clon.SetActive(false);
                this.star.SetActive(true);
                if (this.isAudio)
                {
                    this.aud.PlayOneShot(levelup, 4f);
                    this.isAudio = false;
                }
                this.isgameComplete = true;
                base.Invoke("loadpanel", 2f);
            }
        }
        // The high score is the larger of the stored value and the current run. It is written to
        // PlayerPrefs every frame, including frames where it did not change.
        if (this.highscores < throwball4.counthit)
        {
            this.highscores = throwball4.counthit;
        }
        PlayerPrefs.SetInt("highscore", this.highscores);
        // The countdown stops after a win. When timeScale is 0, Time.deltaTime is 0, so it also
        // stops while paused or frozen.
        if (!this.isgameComplete)
        {
            this.count -= Time.deltaTime;
        }
        // A Slider clamps its value to its own range, so the 10000000 written at time-up shows as
        // a full bar.
        this.slide.value = this.count;
        // Time-up path: it shows at most one guarded ad, shows the game-over panel, hides the
        // ball, plays the time-up sound and freezes time.
        if (this.count <= 0f && !this.isgameComplete)
        {
			if(!isadshow)
			{
				AdsManager.Instance.ShowInterstitial();
				isadshow=true;
			}
            this.gameover.SetActive(true);
            this.CurrentPlayer.SetActive(false);
            this.aud.PlayOneShot(this.timeup, 4f);
            // Raising count far above 0 makes this condition false on later frames, so the panel,
            // sound and freeze are not repeated.
            this.count = 10000000f;
            Time.timeScale = 0f;
        }
        // These checks are independent ifs, not else-ifs, so once count passes several thresholds,
        // all their blocks run in order every frame and the later ones win. At count 8 in level16,
        // the first block turns arrow2 on and the second turns it off and arrow3 on, so only
        // arrow3 shows while bottles 2 and 3 stay hidden. With the default 15 seconds, bottle2
        // goes 2 seconds in.
        if (this.istime)
        {
            if (this.count <= 13f)
            {
                this.bottle2.SetActive(false);
                this.arrow1.SetActive(false);
                this.arrow2.SetActive(true);
            }
            if (this.count <= 9f)
            {
                this.bottle3.SetActive(false);
                this.arrow2.SetActive(false);
                this.arrow3.SetActive(true);
            }
            if (this.count <= 6f)
            {
                this.bottle4.SetActive(false);
                this.arrow3.SetActive(false);
                this.arrow4.SetActive(true);
            }
            if (this.count <= 3f)
            {
                this.bottle5.SetActive(false);
                this.arrow4.SetActive(false);
            }
        }
        // level17 uses the same order with thresholds 8, 6, 4 and 2, and level18 compresses them
        // to 5, 4, 3 and 2.
        if (this.istime1)
        {
            if (this.count <= 8f)
            {
                this.bottle2.SetActive(false);
                this.arrow1.SetActive(false);
                this.arrow2.SetActive(true);
            }
            if (this.count <= 6f)
            {
                this.bottle3.SetActive(false);
                this.arrow2.SetActive(false);
                this.arrow3.SetActive(true);
            }
            if (this.count <= 4f)
            {
                this.bottle4.SetActive(false);
                this.arrow3.SetActive(false);
                this.arrow4.SetActive(true);
            }
            if (this.count <= 2f)
            {
                this.bottle5.SetActive(false);
                this.arrow4.SetActive(false);
            }
        }
        if (this.istime2)
        {
            if (this.count <= 5f)
            {
                this.bottle2.SetActive(false);
                this.arrow1.SetActive(false);
                this.arrow2.SetActive(true);
            }
            if (this.count <= 4f)
            {
                this.bottle3.SetActive(false);
                this.arrow2.SetActive(false);
                this.arrow3.SetActive(true);
            }
            if (this.count <= 3f)
            {
                this.bottle4.SetActive(false);
                this.arrow3.SetActive(false);
                this.arrow4.SetActive(true);
            }
            if (this.count <= 2f)
            {
                this.bottle5.SetActive(false);
                this.arrow4.SetActive(false);
            }
        }
        // level19 hides bottles in the order 5, 1, 2, 4 and moves the arrow 2, 1, 3. At count 3,
        // bottles 5, 1 and 2 are gone and only arrow3 shows, because the later blocks override the
        // earlier arrow settings.
        if (this.istime3)
        {
            if (this.count <= 5f)
            {
                this.bottle5.SetActive(false);
                this.arrow4.SetActive(false);
                this.arrow2.SetActive(true);
            }
            if (this.count <= 4f)
            {
                this.bottle1.SetActive(false);
                this.arrow2.SetActive(false);
                this.arrow1.SetActive(true);
            }
            if (this.count <= 3f)
            {
                this.bottle2.SetActive(false);
                this.arrow1.SetActive(false);
                this.arrow3.SetActive(true);
            }
            if (this.count <= 2f)
            {
                this.bottle4.SetActive(false);
                this.arrow3.SetActive(false);
            }
        }
        // level20 hides bottles in the order 5, 2, 3, 4, while the arrows step from 2 to 4.
        if (this.istime4)
        {
            if (this.count <= 5f)
            {
                this.bottle5.SetActive(false);
                this.arrow1.SetActive(false);
                this.arrow2.SetActive(true);
            }
            if (this.count <= 4f)
            {
                this.bottle2.SetActive(false);
                this.arrow2.SetActive(false);
                this.arrow3.SetActive(true);
            }
            if (this.count <= 3f)
            {
                this.bottle3.SetActive(false);
                this.arrow3.SetActive(false);
                this.arrow4.SetActive(true);
            }
            if (this.count <= 2f)
            {
                this.bottle4.SetActive(false);
                this.arrow4.SetActive(false);
            }
        }
        // level21 also removes shields 1, 3, 2 and 4 alongside bottles 4, 2, 5 and 1. A fifth step
        // at count 1 hides bottle3 and the last arrow.
        if (this.istime5)
        {
            if (this.count <= 8f)
            {
                this.bottle4.SetActive(false);
                this.arrow1.SetActive(false);
                this.shield1.SetActive(false);
                this.arrow2.SetActive(true);
            }
            if (this.count <= 6f)
            {
                this.bottle2.SetActive(false);
                this.arrow2.SetActive(false);
                this.shield3.SetActive(false);
                this.arrow4.SetActive(true);
            }
            if (this.count <= 4f)
            {
                this.bottle5.SetActive(false);
                this.arrow4.SetActive(false);
                this.arrow5.SetActive(true);
                this.shield2.SetActive(false);
            }
            if (this.count <= 2f)
            {
                this.bottle1.SetActive(false);
                this.arrow5.SetActive(false);
                this.arrow3.SetActive(true);
                this.shield4.SetActive(false);
            }
            if (this.count <= 1f)
            {
                this.bottle3.SetActive(false);
                this.arrow3.SetActive(false);
            }
        }
        // On level22 to level26, a bottle reached by the schedule starts its Animator and loses
        // its BoxCollider, so it can no longer raise a trigger and score. The order is 1, 2, 5, 3,
        // 4 at 2 second steps from count 10.
        if (this.istime6)
        {
            if (this.count <= 10f)
            {
                this.bottle1.GetComponent<Animator>().enabled = true;
                this.bottle1.GetComponent<BoxCollider>().enabled = false;
            }
            if (this.count <= 8f)
            {
                this.bottle2.GetComponent<Animator>().enabled = true;
                this.bottle2.GetComponent<BoxCollider>().enabled = false;
            }
            if (this.count <= 6f)
            {
                this.bottle5.GetComponent<Animator>().enabled = true;
                this.bottle5.GetComponent<BoxCollider>().enabled = false;
            }
            if (this.count <= 4f)
            {
                this.bottle3.GetComponent<Animator>().enabled = true;
                this.bottle3.GetComponent<BoxCollider>().enabled = false;
            }
            if (this.count <= 2f)
            {
                this.bottle4.GetComponent<Animator>().enabled = true;
                this.bottle4.GetComponent<BoxCollider>().enabled = false;
            }
        }
        // Same timing as the group above, with the bottles in order 1 to 5; each again starts its
        // Animator and loses its collider together.
        if (this.istime7)
        {
            if (this.count <= 10f)
            {
                this.bottle1.GetComponent<Animator>().enabled = true;
                this.bottle1.GetComponent<BoxCollider>().enabled = false;
            }
            if (this.count <= 8f)
            {
                this.bottle2.GetComponent<Animator>().enabled = true;
                this.bottle2.GetComponent<BoxCollider>().enabled = false;
            }
            if (this.count <= 6f)
            {
                this.bottle3.GetComponent<Animator>().enabled = true;
                this.bottle3.GetComponent<BoxCollider>().enabled = false;
            }
            if (this.count <= 4f)
            {
                this.bottle4.GetComponent<Animator>().enabled = true;
                this.bottle4.GetComponent<BoxCollider>().enabled = false;
            }
            if (this.count <= 2f)
            {
                this.bottle5.GetComponent<Animator>().enabled = true;
                this.bottle5.GetComponent<BoxCollider>().enabled = false;
            }
        }
        // The shield scores fall inside the shield levels' score ranges. For example, level9 runs
        // from 300 to 340 and drops shield1 at 330. Equality works for the same reason as the win
        // checks. shield2 only drops at 370, 520 and 550.
        if (this.isShield)
        {
            if (throwball4.counthit == 290 || throwball4.counthit == 330 || throwball4.counthit == 360 || throwball4.counthit == 510 || throwball4.counthit == 540)
            {
                this.shield1.SetActive(false);
            }
            if (throwball4.counthit == 370 || throwball4.counthit == 520 || throwball4.counthit == 550)
            {
                this.shield2.SetActive(false);
            }
        }
        // "Fire1" covers the primary mouse button, and Input.mousePosition gives the pointer
        // position at the moment of the press.
        if (Input.GetButtonDown("Fire1"))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The ray runs to infinite distance but only against the ball layer, so a press
            // elsewhere leaves touched false and CurrentPlayer unchanged.
            if (Physics.Raycast(ray, out this.hit, float.PositiveInfinity, this.ballLayerMask))
            {
                this.CurrentPlayer = this.hit.collider.gameObject;
                this.touched = true;
            }
            // The start point is recorded even when the ray misses, but DoInput ignores it unless
            // touched was set.
            this.touchStart = Input.mousePosition;
        }
        if (Input.GetButtonUp("Fire1"))
        {
            this.touchEnd = Input.mousePosition;
            // The throw happens on release, using the press and release positions from this press.
            this.DoInput();
        }
    }
    /// <summary>
    /// Shows img for 0.15 seconds. WaitForSeconds counts scaled time, so if timeScale is 0 the
    /// image stays on until time resumes.
    /// </summary>
    private IEnumerator reset()
    {
        this.img.SetActive(true);
        yield return new WaitForSeconds(0.15f);
        this.img.SetActive(false);
    }
    /// <summary>
    /// Every check below is a separate if, so one contact can both score and match a name or bomb
    /// branch.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        // This only removes the contacting object's collider; the next if still scores it.
        if (col.gameObject.tag == "player" && this.count <= 0f)
        {
            col.GetComponent<BoxCollider>().enabled = false;
        }
        if (col.gameObject.tag == "player")
        {
            this.aud.PlayOneShot(glassbreak, 4f);
            // Adds 10 per contact and then hides the object, so an object cannot score again
            // unless something turns it back on. The score text is refreshed here and in Start
            // only.
            throwball4.counthit += 10;
            Debug.Log(throwball4.counthit);
            col.gameObject.SetActive(false);
            this.obj.text = "Score:" + throwball4.counthit.ToString();
        }
        // Glass effects are chosen by the exact object names "1" to "5", independent of the tag
        // check above.
        if (col.gameObject.name == "1")
        {
            this.glass1.SetActive(true);
        }
        if (col.gameObject.name == "2")
        {
            this.glass2.SetActive(true);
        }
        if (col.gameObject.name == "3")
        {
            this.glass3.SetActive(true);
        }
        if (col.gameObject.name == "4")
        {
            this.glass4.SetActive(true);
        }
        if (col.gameObject.name == "5")
        {
            this.glass5.SetActive(true);
        }
        // On bomb levels, touching a bomb is a loss. It shows the explosion, hides the ball, clon
        // and the bomb, shows game over and disables this component so its Update no longer runs.
        // scaletime is scheduled 1.5 seconds later so the explosion can play before time freezes.
        if (col.gameObject.name == "Bomb1" && this.isBomb)
        {
            base.Invoke("scaletime", 1.5f);
            this.explosion1.SetActive(true);
            this.cube.GetComponent<instan>().clon.SetActive(false);
            this.CurrentPlayer.SetActive(false);
            this.bomb1.SetActive(false);
            this.aud.PlayOneShot(bombsound, 4f);
            base.GetComponent<throwball4>().enabled = false;
            this.gameover.SetActive(true);
        }
        if (col.gameObject.name == "Bomb2" && this.isBomb)
        {
            base.Invoke("scaletime", 1.5f);
            this.explosion2.SetActive(true);
            this.cube.GetComponent<instan>().clon.SetActive(false);
            this.CurrentPlayer.SetActive(false);
            this.bomb2.SetActive(false);
            this.aud.PlayOneShot(bombsound, 4f);
            this.gameover.SetActive(true);
            base.GetComponent<throwball4>().enabled = false;
        }
        if (col.gameObject.name == "Bomb3" && this.isBomb)
        {
            base.Invoke("scaletime", 1.5f);
            this.explosion3.SetActive(true);
            this.cube.GetComponent<instan>().clon.SetActive(false);
            this.CurrentPlayer.SetActive(false);
            this.bomb3.SetActive(false);
            this.aud.PlayOneShot(bombsound, 4f);
            this.gameover.SetActive(true);
            base.GetComponent<throwball4>().enabled = false;
        }
    }
    /// <summary>
    /// A shield-tagged collision moves this object back to Spwan by setting its position directly,
    /// and this code leaves its velocity untouched. The shield-break sound plays on every
    /// collision, whatever the tag.
    /// </summary>
    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "shield")
        {
            base.transform.position = this.Spwan.position;
        }
        this.aud.PlayOneShot(shieldbreak, 4f);
    }
    /// <summary>
    /// Unlike the other ad calls, this one is not gated by isadshow, so it runs on every pause.
    /// timeScale 0 freezes physics and the countdown, and the pause and resume buttons swap.
    /// </summary>
    public void pausee()
    {
		AdsManager.Instance.ShowInterstitial();
        Time.timeScale = 0f;
        this.pausepanel.SetActive(true);
        this.pause.SetActive(false);
        this.resume.SetActive(true);
    }
    /// <summary>
    /// Reverses pausee: time runs again and the buttons and panel return to their playing state.
    /// </summary>
    public void Resumee()
    {
        Time.timeScale = 1f;
        this.resume.SetActive(false);
        this.pause.SetActive(true);
        this.pausepanel.SetActive(false);
    }
    /// <summary>
    /// Builds the throw from the horizontal part of the swipe only. Both screen points become world
    /// points near the camera, their difference gives x, and y and z are replaced by fixed values.
    /// </summary>
    private void DoInput()
    {
        if (this.touched)
        {
            this.touched = false;
            base.GetComponent<AudioSource>().clip = this.throw1;
            base.GetComponent<AudioSource>().Play();
            // ScreenToWorldPoint reads z as distance in front of the camera. The two points are
            // placed 0.02 apart in depth, but that difference is discarded when direction.z is
            // overwritten.
            this.touchStart.z = Camera.main.nearClipPlane - 0.1f;
            this.touchEnd.z = Camera.main.nearClipPlane - 0.08f;
            this.touchStartWorld = Camera.main.ScreenToWorldPoint(this.touchStart);
            this.touchEndWorld = Camera.main.ScreenToWorldPoint(this.touchEnd);
            Vector3 direction = this.touchEndWorld - this.touchStartWorld;
            direction.y = 0.07f;
            direction.z = -0.15f;
            // The impulse is direction times 80. A world x difference of 0.05 gives (4, 5.6, -12).
            // It goes to this object's own Rigidbody, followed by a fixed spin torque about the x
            // axis.
            base.rigidbody.AddForce(direction * 80f, ForceMode.Impulse);
            base.rigidbody.AddTorque(10000f, 0f, 0f);
        }
    }
    /// <summary>
    /// Runs 2 seconds after a win: the level's one guarded ad, the saved unlock, the level panel,
    /// and time frozen.
    /// </summary>
    public void loadpanel()
    {
        if(!isadshow)
				{
					AdsManager.Instance.ShowInterstitial();
					isadshow=true;
				}
        // GetInt returns 0 when "unlock" is missing. The stored value only ever rises: from the
        // scene at build index 3 it becomes 4 unless it is already 4 or more.
        if (PlayerPrefs.GetInt("unlock") < Application.loadedLevel + 1)
        {
            PlayerPrefs.SetInt("unlock", Application.loadedLevel + 1);
        }
        this.levelpanel.SetActive(true);
        Time.timeScale = 0f;
    }
    /// <summary>
    /// Each of these loaders opens one fixed scene by name. None resets counthit, so the score
    /// carries into the next level as the cumulative totals in Update expect, and the new scene's
    /// Start restores timeScale.
    /// </summary>
    public void loadtwo()
    {
        Application.LoadLevel("level2");
    }
    public void loadthree()
    {
        Application.LoadLevel("level3");
    }
    public void loadfour()
    {
        Application.LoadLevel("level4");
    }
    public void loadfive()
    {
        Application.LoadLevel("level5");
    }
    public void loadsix()
    {
        Application.LoadLevel("level6");
    }
    public void loadseven()
    {
        Application.LoadLevel("level7");
    }
    public void loadeight()
    {
        Application.LoadLevel("level8");
    }
    public void loadnine()
    {
        Application.LoadLevel("level9");
    }
    public void loadten()
    {
        Application.LoadLevel("level10");
    }
    public void loadeleven()
    {
        Application.LoadLevel("level11");
    }
    public void loadtweleve()
    {
        Application.LoadLevel("level12");
    }
    public void loadthirteen()
    {
        Application.LoadLevel("level13");
    }
    public void loadfourteen()
    {
        Application.LoadLevel("level14");
    }
    public void loadfifteen()
    {
        Application.LoadLevel("level15");
    }
    public void loadsixteen()
    {
        Application.LoadLevel("level16");
    }
    public void loadseventeen()
    {
        Application.LoadLevel("level17");
    }
    public void loadeighteen()
    {
        Application.LoadLevel("level18");
    }
    public void loadnineteen()
    {
        Application.LoadLevel("level19");
    }
    public void loadtwenty()
    {
        Application.LoadLevel("level20");
    }
    public void loadtwentyone()
    {
        Application.LoadLevel("level21");
    }
    public void loadtwentytwo()
    {
        Application.LoadLevel("level22");
    }
    public void loadtwentythree()
    {
        Application.LoadLevel("level23");
    }
    public void loadtwentyfour()
    {
        Application.LoadLevel("level24");
    }
    public void loadtwentyfive()
    {
        Application.LoadLevel("level25");
    }
    public void loadtwentysix()
    {
        Application.LoadLevel("level26");
    }
    public void loadtwentyseven()
    {
        Application.LoadLevel("level27");
    }
    public void loadtwentyeight()
    {
        Application.LoadLevel("level28");
    }
    public void loadtwentynine()
    {
        Application.LoadLevel("level29");
    }
    public void loadthirty()
    {
        Application.LoadLevel("level30");
    }
    /// <summary>
    /// Because counthit is static, the value written after the load call still holds when the
    /// reloaded scene's Start reads it. It rewinds to the score this level began from, for example
    /// 30 on level2.
    /// </summary>
    public void restartwin()
    {
        Application.LoadLevel(Application.loadedLevel);
        throwball4.counthit = throwball4.onRestartwin;
        Time.timeScale = 1f;
    }
    /// <summary>
    /// Rewinds to the score at the last win rather than to this level's starting score. The two are
    /// the same when this level was entered directly from the previous win.
    /// </summary>
    public void restart()
    {
        Application.LoadLevel(Application.loadedLevel);
        throwball4.counthit = throwball4.onRestartScore;
        Time.timeScale = 1f;
    }
    public void gameendd()
    {
    }
    /// <summary>
    /// Application.Quit has no effect in the editor.
    /// </summary>
    public void quit()
    {
        Application.Quit();
    }
    /// <summary>
    /// Runs 1.5 seconds after a bomb hit. It shows the one guarded ad if no other path has shown
    /// it, then freezes time.
    /// </summary>
    public void scaletime()
    {
		if(!isadshow)
				{
					AdsManager.Instance.ShowInterstitial();
					isadshow=true;
				}
        Time.timeScale = 0f;
    }
    /// <summary>
    /// Loads the main menu scene without touching counthit or timeScale.
    /// </summary>
    public void main()
    {
        Application.LoadLevel("mainmenu");
    }
}
