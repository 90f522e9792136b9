/*
 * Drives a level-select screen. On Start it reads the saved "unlock" integer from PlayerPrefs and
 * hides each lock overlay whose number is at or below it, so the stored value marks how far play
 * has progressed. Each public loadN method is called with no arguments. It hides the banner and
 * shows an interstitial through the AdsManager singleton, seeds throwball4.counthit with that
 * level's fixed starting score, and loads the scene named "levelN". Nothing in this class writes
 * the unlock key.
 */
using UnityEngine;

public class loadnext: MonoBehaviour {
	int i;
	/// <summary>
	/// Loading indicator; of all the loaders, only loadtwo activates it.
	/// </summary>
	public GameObject loading;
	/// <summary>
	/// There is one overlay per level from 2 to 30 and no lock1, so level 1 is never covered. Each
	/// overlay must be assigned, since Start calls SetActive on every one that the saved count
	/// reaches.
	/// </summary>
	public GameObject lock2;
	public GameObject lock3;
	public GameObject lock4;
	public GameObject lock5;
	public GameObject lock6;
	public GameObject lock7;
	public GameObject lock8;
	public GameObject lock9;
	public GameObject lock10;
	public GameObject lock11;
	public GameObject lock12;
	public GameObject lock13;
	public GameObject lock14;
	public GameObject lock15;
	public GameObject lock16;
	public GameObject lock17;
	public GameObject lock18;
	public GameObject lock19;
	public GameObject lock20;
	public GameObject lock21;
	public GameObject lock22;
	public GameObject lock23;
	public GameObject lock24;
	public GameObject lock25;
	public GameObject lock26;
	public GameObject lock27;
	public GameObject lock28;
	public GameObject lock29;
	public GameObject lock30;
	// Use this for initialization
	void Start () {
		// GetInt returns 0 when the key has never been saved, so on a fresh install every test
		// fails and all overlays stay visible. For example, a stored 5 passes the tests for 2
		// through 5, which hides lock2 to lock5 and leaves lock6 onward shown. The key is read
		// again for each test, and nothing changes it in between.
		if (PlayerPrefs.GetInt ("unlock") >= 2) {
			lock2.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 3) {
			lock3.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 4) {
			lock4.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 5) {
			lock5.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 6) {
			lock6.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 7) {
			lock7.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 8) {
			lock8.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 9) {
			lock9.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 10) {
			lock10.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 11) {
			lock11.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 12) {
			lock12.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 13) {
			lock13.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 14) {
			lock14.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 15) {
			lock15.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 16) {
			lock16.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 17) {
			lock17.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 18) {
			lock18.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 19) {
			lock19.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 20) {
			lock20.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 21) {
			lock21.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 22) {
			lock22.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 23) {
			lock23.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 24) {
			lock24.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 25) {
			lock25.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 26) {
			lock26.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 27) {
			lock27.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 28) {
			lock28.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock") >= 29) {
			lock29.SetActive (false);
		}
		// A stored value of 30 or more hides every overlay. The tests only hide and never re-show,
		// so a lower value leaves the remaining overlays in their scene default state.
		if (PlayerPrefs.GetInt ("unlock") >= 30) {
			lock30.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
    /// <summary>
    /// Each loader sets throwball4.counthit, the running score, before loading the scene. Because it
    /// is reached through the type name, counthit is static and keeps its value across the scene
    /// change, so the new level starts from this score.
    /// </summary>
    public void loadone()
    {
		// From loadone to loadsix, the interstitial is requested before the banner is hidden.
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.HideBanner ();
		// Level 1 starts from zero, the lowest seed.
		throwball4.counthit = 0;
		// LoadLevel looks the scene up by name, so "level1" must match a scene that is included in
		// the build.
		Application.LoadLevel("level1");
    }
    public void loadtwo()
    {
		// The indicator is activated before the ads and the load, so it is already active while
		// the level 2 scene loads.
		loading.SetActive (true);
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.HideBanner ();
		// The starting score grows with level number, from 30 for level 2 up to 1060 for level
		// 30. The step is uneven, for example +40 from level 3 to 4 but +10 from level 22 to 23.
		throwball4.counthit = 30;
        Application.LoadLevel("level2");
    }
    public void loadthree()
    {
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.HideBanner ();
		// This is +30 over level 2.
		throwball4.counthit = 60;
		Application.LoadLevel("level3");
    }
    public void loadfour()
    {
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.HideBanner ();
		// This is +40 over level 3; levels 4 to 7 each add 40.
		throwball4.counthit = 100;
		Application.LoadLevel("level4");
    }
    public void loadfive()
    {
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.HideBanner ();
		throwball4.counthit = 140;
		Application.LoadLevel("level5");
    }
    public void loadsix()
    {
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.HideBanner ();
		throwball4.counthit = 180;
		Application.LoadLevel("level6");
    }
    public void loadseven()
    {
		// The calls run here in the reverse order from loadone to loadsix and from loadeight. The
		// banner is hidden before the interstitial is requested, as in loadnine onward.
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		throwball4.counthit = 220;
		Application.LoadLevel("level7");
    }
    public void loadeight()
    {
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.HideBanner ();
		// This is +30 over level 7, followed by +50 to reach 300 for level 9.
		throwball4.counthit = 250;
		Application.LoadLevel("level8");
    }
    public void loadnine()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		throwball4.counthit = 300;
		Application.LoadLevel("level9");
    }
    public void loadten()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		// Levels 10 and 11 each add 40.
		throwball4.counthit = 340;
		Application.LoadLevel("level10");
    }
    public void loadeleven()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		throwball4.counthit = 380;
		Application.LoadLevel("level11");
    }
    public void loadtweleve()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		// This is +30 over level 11.
		throwball4.counthit = 410;
		Application.LoadLevel("level12");
    }
    public void loadthirteen()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		throwball4.counthit = 450;
		Application.LoadLevel("level13");
    }
    public void loadfourteen()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		throwball4.counthit = 490;
		Application.LoadLevel("level14");
    }
    public void loadfifteen()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		throwball4.counthit = 530;
		Application.LoadLevel("level15");
    }
    public void loadsixteen()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		// This is +20 over level 15, the smallest step before level 23.
		throwball4.counthit = 550;
		Application.LoadLevel("level16");
    }
    public void loadseventeen()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		throwball4.counthit = 580;
		Application.LoadLevel("level17");
    }
    public void loadeighteen()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		throwball4.counthit = 620;
		Application.LoadLevel("level18");
    }
    public void loadnineteen()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		// Levels 19 to 22 each add 50, the largest step size, which is also used at levels 9 and
		// 27.
		throwball4.counthit = 670;
		Application.LoadLevel("level19");
    }
    public void loadtwenty()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		throwball4.counthit = 720;
		Application.LoadLevel("level20");
    }
    public void loadtwentyone()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		throwball4.counthit = 770;
		Application.LoadLevel("level21");
    }
    public void loadtwentytwo()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		throwball4.counthit = 820;
		Application.LoadLevel("level22");
    }
    public void loadtwentythree()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		// This is +10 over level 22, the smallest step. Levels 23 to 27 then add 10, 20, 30, 40
		// and 50 in turn.
		throwball4.counthit = 830;
		Application.LoadLevel("level23");
    }
    public void loadtwentyfour()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		throwball4.counthit = 850;
		Application.LoadLevel("level24");
    }
    public void loadtwentyfive()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		throwball4.counthit = 880;
		Application.LoadLevel("level25");
    }
    public void loadtwentysix()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		throwball4.counthit = 920;
		Application.LoadLevel("level26");
    }
    public void loadtwentyseven()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		throwball4.counthit = 970;
		Application.LoadLevel("level27");
    }
    public void loadtwentyeight()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		// This is +20 over level 27; levels 28 to 30 add 20, 30 and 40.
		throwball4.counthit = 990;
		Application.LoadLevel("level28");
    }
    public void loadtwentynine()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		throwball4.counthit = 1020;
		Application.LoadLevel("level29");
    }
    public void loadthirty()
    {
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.ShowInterstitial ();
		throwball4.counthit = 1060;
		// Level 30 has the highest seed and the last scene name, and there is no loader beyond it.
		Application.LoadLevel("level30");
    }

}
