/*
 * Runs a player's wings in a Photon game: size, flapping speed, upward force and an energy
 * reserve. Init sets the static Instance for the locally owned player, loads saved values, selects
 * the current wing pair, and turns the component off on scenes in GlobalGameVars' disable list.
 * Update spends the reserve while flying and refills it when idle. IncreaseSizeAndAllOther queues
 * growth steps, and OnGUImy, when called, shows each as a sliding notice and then applies it. Each
 * step saves to PlayerPrefs and sends the size to all clients through the ChangeWingsSize RPC.
 */
using UnityEngine;
using NS_AUTHORIZATION.API;
using UnityEngine.UI;
using CP_PA_W;
using NS_AdMobVelvavel;

public class WingsManager : MonoBehaviour
{
    /// <summary>
    /// Set only in Init, and only for the locally owned view, so it stays null until that runs.
    /// </summary>
    private static WingsManager instance;

    [SerializeField]
    private PhotonView photonView;

    [SerializeField]
    private Rigidbody rigidbodyMy;

    [SerializeField]
    private Wingpair[] wingpairArray;

    private bool isActive;

    /// <summary>
    /// These defaults match CleanValues. wingSize may grow past 1 in storage, but the wings never
    /// receive more than 1.
    /// </summary>
    private float wingSize = 0.05f;

    private float forceUp = 100f;

    private float wingSpeed = 400f;

    /// <summary>
    /// Upper bound for curentForcesReserv, which drains one unit per second of flight.
    /// </summary>
    private float maxForcesReserv = 100f;

    [System.Serializable]
    private class Wingpair
    {
        public GameObject goRoot;

        public Wing wingLeft;

        public Wing wingRight;
    }

    /// <summary>
    /// Defaults to SMALL_WINDOW, the only state OnGUImy draws.
    /// </summary>
    private EN_CURENT_STATISTIC_STATE enCurentStatisticState;
    private enum EN_CURENT_STATISTIC_STATE
    {
        SMALL_WINDOW = 0,
        BIG_WINDOW = 1
    }

    /// <summary>
    /// PlayerPrefs keys, written after each growth step and read back by LoadPlayerPrefs.
    /// </summary>
    private string PLAYER_PREF_WingSize = "CP_PA_W_WindsManager_startScale";

    private string PLAYER_PREF_ForceUp = "CP_PA_W_WindsManager_ForceUp";

    private string PLAYER_PREF_MaxReservForce = "CP_PA_W_WindsManager_MaxReservForce";

    private string PLAYER_PREF_Speed = "CP_PA_W_WindsManager_Speed";

    /// <summary>
    /// Amounts for one growth step; from the defaults, one step gives size 0.0505, speed 399.82,
    /// max reserve 120 and force 100.15.
    /// </summary>
    private float sizeIncreazeStep = 0.0005f;

    private float speedDeceraseStep = 0.18f;

    private float forceMaxReserveIncreazeStep = 20f;

    private float increaseForceUpStep = 0.15f;

    /// <summary>
    /// Static notice state: SINIGUIoffset drives the slide, and SINIGUICounter counts the growth
    /// steps still waiting to be applied.
    /// </summary>
    private static Color SINIGUIcolor;

    private static float SINIGUIoffset = 0.001f;

    private static int SINIGUICounter;

    public static bool dontProcessWindsOnThisScene;

    /// <summary>
    /// When true, Update spins the wings without spending reserve or touching physics.
    /// </summary>
    public bool SimulateWinding;

    private static float startWingingTime;

    private float curentForcesReserv;

    private int rotateDirection = 1;

    private int infoAreaWidthPX_AD;

    private int infoAreaHeightPX_AD;

    private int infoAreaBigWidthPX_AD;

    private int infoAreaBigHeightPX_AD;

    private string STRwingsIncreased;

    private string STRenegryIncreased;

    /// <summary>
    /// Panel sizes come from screen percentages. The non-English notice text is replaced only when
    /// LanguagreOfGame reports English.
    /// </summary>
    private void InitVarsInInit()
    {
        this.infoAreaWidthPX_AD = ScreenPersentage.PersentToPX(30);
        this.infoAreaHeightPX_AD = ScreenPersentage.PersentToPX(16);
        this.infoAreaBigWidthPX_AD = Screen.width;
        this.infoAreaBigHeightPX_AD = ScreenPersentage.PersentToPX(15);
        this.STRwingsIncreased = "крылья увеличились: +";
        if (LanguagreOfGame.Get() == SystemLanguage.English)
            this.STRwingsIncreased = "wings increased: +";
        this.STRenegryIncreased = "енергия увеличилась: +";
        if (LanguagreOfGame.Get() == SystemLanguage.English)
            this.STRenegryIncreased = "energy increased: +";
    }

    public static WingsManager Instance
    {
        get
        {
            return WingsManager.instance;
        }
    }

    /// <summary>
    /// Restores the starting values in memory and refills the reserve; saved PlayerPrefs are left
    /// unchanged.
    /// </summary>
    private void CleanValues()
    {
        this.wingSize = 0.05f;
        this.wingSpeed = 400f;
        this.maxForcesReserv = 100f;
        this.forceUp = 100f;
        this.curentForcesReserv = this.maxForcesReserv;
    }

    /// <summary>
    /// Setting true starts a flight and plays the idle animation through Photon; setting false goes
    /// through StopFly, which resets the wings and restores gravity.
    /// </summary>
    public bool IsActive
    {
        get
        {
            return this.isActive;
        }
        set
        {
            this.isActive = value;
            if (value)
            {
                CP_PA_W_PlayerAnimatorControler.Instance.PlayAnimationAndSendViaPhoton(CP_PA_W_PlayerAnimatorControler.EnAnimations.IDLE);
                // The moment this flight began.
                WingsManager.startWingingTime = Time.time;
            }
            else
            {
                this.StopFly();
            }
        }
    }

    /// <summary>
    /// Restarts the notice slide from a tiny offset with a new colour.
    /// </summary>
    private void ShowIcreaseNumberInGUI()
    {
        WingsManager.SINIGUIoffset = 0.001f;
        WingsManager.SINIGUIcolor = RandomVisibleOnWhiteColors.GetNext();
    }

    public void OnGUImy()
    {
        // Only the locally owned player draws the panel and the notice, or applies growth.
        if (this.photonView.isMine)
        {
			MySkinBlack.I().ApplySkin();
            Rect rectInfoArea = new Rect(0.0f, AdsSizeHelper.Banner_HEIGHT_PIXELS, this.infoAreaWidthPX_AD, this.infoAreaHeightPX_AD);
            float positionY = rectInfoArea.position.y + ScreenPersentage.PersentToPX(0.5f);


            switch (this.enCurentStatisticState)
			{

				case EN_CURENT_STATISTIC_STATE.SMALL_WINDOW:
					{
						int x = ScreenPersentage.PersentToPX(8.5f);
						GUI.skin.label.border = new RectOffset(0, 0, 0, 0);
						GUI.skin.label.padding = new RectOffset(0, 0, 0, 0);
						GUI.skin.label.margin = new RectOffset(0, 0, 0, 0);

						GUI.DrawTexture(rectInfoArea, ResourcesPickture.GetInstance().Get_panel_size_energy());


						GUI.Label(new Rect(x, positionY + ScreenPersentage.PersentToPX(1.5f), this.infoAreaWidthPX_AD, this.infoAreaHeightPX_AD), this.GetRoundedWingSize() + string.Empty);
						GUI.Label(new Rect(x, positionY + ScreenPersentage.PersentToPX(8), this.infoAreaWidthPX_AD, this.infoAreaHeightPX_AD), (int)this.curentForcesReserv + string.Empty);

						break;
					}
			}
                
            // Nothing more to do when no growth steps are queued.
            if (WingsManager.SINIGUICounter <= 0)
                return;
            int noticeWidth = ScreenPersentage.PersentToPX(75);
            int noticeHeight = ScreenPersentage.PersentToPX(15);
            // The offset grows by a factor of (1 + 2·deltaTime) per call. At 60 fps that is about
            // 3.3% per frame, so going from 0.001 past a 1080-pixel-wide screen takes about 424
            // frames, roughly 7 seconds.
            WingsManager.SINIGUIoffset = WingsManager.SINIGUIoffset + WingsManager.SINIGUIoffset * 2f * Time.deltaTime;
            // Subtracting the offset from x and y drifts the notice up and left until it leaves
            // the screen.
            Rect rectNotice = new Rect((Screen.width / 2 - noticeWidth / 2) - WingsManager.SINIGUIoffset, (Screen.height / 2 - noticeHeight / 2) - WingsManager.SINIGUIoffset, noticeWidth, noticeHeight);
            MySkinBlack.I().BackgroundDraw(rectNotice);
            string strNotice;
            // Once the stored size reaches 1 the wings are already capped, so the notice lists
            // only the energy gain.
            if (this.wingSize < 1.0)
                strNotice = this.STRwingsIncreased + this.sizeIncreazeStep + "\n" + this.STRenegryIncreased + this.forceMaxReserveIncreazeStep;
            else
                strNotice = this.STRenegryIncreased + this.forceMaxReserveIncreazeStep;
            MySkinBlack.I().TextDraw(rectNotice, strNotice, TextAnchor.MiddleCenter, true);
            // A step takes effect only after its notice has slid past the screen width.
            if (WingsManager.SINIGUIoffset <= Screen.width)
                return;
            // IncreaseSize always returns true, so the other three updates always run.
            if (this.IncreaseSize())
            {
                this.DecreaseSpeed();
                this.IncreaseMaxReservForce();
                this.IncreaseForceUp();
            }
            // The next queued step restarts from 0.01. After the last step the counter is 0, so
            // the next call returns at the check above.
            --WingsManager.SINIGUICounter;
            if (WingsManager.SINIGUICounter >= 0)
            {
                WingsManager.SINIGUIcolor = RandomVisibleOnWhiteColors.GetNext();
                WingsManager.SINIGUIoffset = 0.01f;
            }
            else
                WingsManager.SINIGUICounter = 0;
        }
    }

    /// <summary>
    /// Rounds to four decimals and caps at 1, so 0.05049 shows as 0.0505 and 1.2 shows as 1.
    /// </summary>
    private float GetRoundedWingSize()
    {
        float x = Mathf.Round(this.wingSize * 10000f) / 10000f;
		if(x > 1f)
		{
			x = 1f;
		}
        return x;
    }

    /// <summary>
    /// Calls add up: two calls with 1 queue two steps. Each call also restarts the current notice
    /// slide.
    /// </summary>
    public void IncreaseSizeAndAllOther(int inIncreaseSizeMultipler = 1)
    {
        WingsManager.SINIGUICounter += inIncreaseSizeMultipler;
        this.ShowIcreaseNumberInGUI();
    }

    /// <summary>
    /// Applies the size locally, then sends it by RPC to PhotonTargets.All, which includes this
    /// client, then saves it.
    /// </summary>
    private bool IncreaseSize()
    {
        this.wingSize += this.sizeIncreazeStep;
        this.ChangeWingsSize(this.wingSize);
        this.photonView.RPC("ChangeWingsSize", PhotonTargets.All, this.wingSize);
        PlayerPrefs.SetFloat(this.PLAYER_PREF_WingSize, this.wingSize);
        return true;
    }

    /// <summary>
    /// Speed drops only while the size is under 1. Going from 0.05 to 1 takes 1900 steps, which
    /// leaves the speed at about 400 − 342 = 58.
    /// </summary>
    private void DecreaseSpeed()
    {
        if (this.wingSize >= 1.0)
            return;
        this.wingSpeed -= this.speedDeceraseStep;
        PlayerPrefs.SetFloat(this.PLAYER_PREF_Speed, this.wingSpeed);
    }

    /// <summary>
    /// Raises both the current and the maximum reserve, so the gained energy can be used at once.
    /// </summary>
    private void IncreaseMaxReservForce()
    {
        this.curentForcesReserv += this.forceMaxReserveIncreazeStep;
        this.maxForcesReserv += this.forceMaxReserveIncreazeStep;
        PlayerPrefs.SetFloat(this.PLAYER_PREF_MaxReservForce, this.maxForcesReserv);
    }

    private void IncreaseForceUp()
    {
        this.forceUp += this.increaseForceUpStep;
        PlayerPrefs.SetFloat(this.PLAYER_PREF_ForceUp, this.forceUp);
    }

    /// <summary>
    /// Saved values win, and the in-memory values serve as fallbacks when a key is missing. A saved
    /// size at or below 0.05 is raised to 0.05.
    /// </summary>
    private void LoadPlayerPrefs()
    {
        this.wingSize = PlayerPrefs.GetFloat(this.PLAYER_PREF_WingSize, this.wingSize);
        if(this.wingSize <= 0.05)
        {
            this.wingSize = 0.05f;
        }
        this.wingSpeed = PlayerPrefs.GetFloat(this.PLAYER_PREF_Speed, this.wingSpeed);
        this.maxForcesReserv = PlayerPrefs.GetFloat(this.PLAYER_PREF_MaxReservForce, this.maxForcesReserv);
        this.forceUp = PlayerPrefs.GetFloat(this.PLAYER_PREF_ForceUp, this.forceUp);
    }

    /// <summary>
    /// Each pair's root is briefly activated around the wing calls and then hidden again;
    /// SelectWingpairByIndex later shows just one pair.
    /// </summary>
    private void InitAllWingpairs_photonIsMineOnly()
    {
        for (int i = 0; i < this.wingpairArray.Length; i++)
        {
            this.wingpairArray[i].goRoot.SetActive(true);
            this.wingpairArray[i].wingLeft.InitInstance();
            this.wingpairArray[i].wingRight.InitInstance();
            this.wingpairArray[i].goRoot.SetActive(false);
        }
    }

    private void InitAllWingpairs_photonIsMineAndMarionetka()
    {
        for (int i = 0; i < this.wingpairArray.Length; i++)
        {
            this.wingpairArray[i].goRoot.SetActive(true);
            this.wingpairArray[i].wingLeft.InitPhotonIsMineAndMArionetka();
            this.wingpairArray[i].wingRight.InitPhotonIsMineAndMArionetka();
            this.wingpairArray[i].goRoot.SetActive(false);
        }
    }

    /// <summary>
    /// Order matters. Every copy gets texts, panel sizes and the shared wing init. Only the owner
    /// then loads saved values and fills the reserve. Selecting the pair applies wingSize. Last, a
    /// listed scene hides all pairs and disables the component, which stops Update.
    /// </summary>
    public void Init()
    {
        this.InitVarsInInit();
        this.InitAllWingpairs_photonIsMineAndMarionetka();
        if (this.photonView.isMine)
        {
            WingsManager.instance = this;
            this.InitAllWingpairs_photonIsMineOnly();
            this.LoadWingsSize();
            this.curentForcesReserv = this.maxForcesReserv;
        }
        // curentWinpairSelected is static, so every WingsManager, remote copies included, uses the
        // same index.
        this.SelectWingpairByIndex(curentWinpairSelected);
        WingsManager.dontProcessWindsOnThisScene = false;
        for (int i = 0; i < GlobalGameVars.GetDisableWingsOnScenesLenght(); i++)
        {
            if (Application.loadedLevelName == GlobalGameVars.GetDisableWingsOnScenesByIndex(i))
            {
                this.DeactivateAllWingpairs();
                WingsManager.dontProcessWindsOnThisScene = true;
                this.enabled = false;
                break;
            }
        }
    }

    public float LoadWingsSize()
    {
        this.LoadPlayerPrefs();
        this.ChangeWingsSize(this.wingSize);
        return this.wingSize;
    }

    private void Antichit_WindsSize()
    {
    }

    /// <summary>
    /// The field keeps the uncapped value while the wings get at most 1; 1.0005 is stored, and the
    /// wings get 1.
    /// </summary>
    private void ChangeWingsSize(float _wingSize)
    {
        this.wingSize = _wingSize;
        float size = _wingSize;
        if (size > 1.0)
            size = 1f;
        this.GetCurentWingpair().wingLeft.ChangeSize(size);
        this.GetCurentWingpair().wingRight.ChangeSize(size);
    }

    /// <summary>
    /// Caps the same way as ChangeWingsSize, but calls Init on the wings instead of ChangeSize.
    /// </summary>
    public void SetWingsSize(float _size)
    {
        this.wingSize = _size;
        float size = _size;
        if (size > 1.0)
            size = 1f;
        this.GetCurentWingpair().wingLeft.Init(size);
        this.GetCurentWingpair().wingRight.Init(size);
    }

    /// <summary>
    /// Three modes: simulated flapping, active flight that spends reserve, and idle refilling.
    /// </summary>
    private void Update()
    {
		this.Antichit_WindsSize();
        if (this.SimulateWinding)
        {
            this.GetCurentWingpair().wingLeft.Rotation(this.wingSpeed);
            this.GetCurentWingpair().wingRight.Rotation(this.wingSpeed);
        }
        else if (this.isActive)
        {
            // Flight goes on only while a rigidbody is set and reserve remains; otherwise StopFly
            // ends it.
            if (this.rigidbodyMy != null && this.curentForcesReserv > 0.0)
            {
                this.GetCurentWingpair().wingLeft.Rotation(this.wingSpeed);
                this.GetCurentWingpair().wingRight.Rotation(this.wingSpeed);
                // Drains one unit per second of flight, whatever the frame rate.
                this.curentForcesReserv -= Time.deltaTime;
                // A falling body keeps 80% of its downward speed each frame, which slows the
                // descent.
                if (this.rigidbodyMy.velocity.y < 0.0)
                    this.rigidbodyMy.velocity = new Vector3(this.rigidbodyMy.velocity.x, this.rigidbodyMy.velocity.y * 0.8f, this.rigidbodyMy.velocity.z);
                this.rigidbodyMy.useGravity = false;
                // With gravity off, a small upward push scaled by deltaTime lifts the player.
                this.rigidbodyMy.AddForce(0.0f, 10f * Time.deltaTime, 0.0f);
            }
            else
                this.StopFly();
        }
        else if (this.curentForcesReserv < this.maxForcesReserv)
            this.curentForcesReserv += this.maxForcesReserv / 50f * Time.deltaTime;
    }

    public void HideUnhide()
    {
        this.GetCurentWingpair().wingLeft.HideUnhide();
        this.GetCurentWingpair().wingRight.HideUnhide();
    }

    /// <summary>
    /// Clears the flag directly, without going through the IsActive setter.
    /// </summary>
    private void StopFly()
    {
        this.isActive = false;
        this.GetCurentWingpair().wingLeft.ResetRotation();
        this.GetCurentWingpair().wingRight.ResetRotation();
        if (this.rigidbodyMy == null)
            return;
        this.rigidbodyMy.useGravity = true;
    }

    private void ResetThisPlayerPrefs()
    {
        PlayerPrefs.SetFloat(this.PLAYER_PREF_WingSize, this.wingSize);
        PlayerPrefs.SetFloat(this.PLAYER_PREF_Speed, this.wingSpeed);
        PlayerPrefs.SetFloat(this.PLAYER_PREF_MaxReservForce, this.maxForcesReserv);
        PlayerPrefs.SetFloat(this.PLAYER_PREF_ForceUp, this.forceUp);
    }

    private void DeactivateAllWingpairs()
    {
        for(int i = 0; i < this.wingpairArray.Length; i++)
        {
            this.wingpairArray[i].goRoot.SetActive(false);
        }
    }

    /// <summary>
    /// An index outside wingpairArray throws IndexOutOfRangeException. Reapplying wingSize sizes
    /// the newly shown pair.
    /// </summary>
    private void SelectWingpairByIndex(int inIndex)
    {
        this.DeactivateAllWingpairs();
        this.wingpairArray[inIndex].goRoot.SetActive(true);
        WingsManager.curentWinpairSelected = inIndex;
        this.SetWingsSize(this.wingSize);
    }

    private Wingpair GetCurentWingpair()
    {
        return this.wingpairArray[curentWinpairSelected];
    }

    /// <summary>
    /// Cycles through the pairs and wraps to the start: with 3 pairs, 0→1→2→0.
    /// </summary>
    public void NextWingpair()
    {
        curentWinpairSelected++;

        if (curentWinpairSelected > this.wingpairArray.Length - 1)
        {
            curentWinpairSelected = 0;
        }

        this.SelectWingpairByIndex(curentWinpairSelected);
    }

    public static int curentWinpairSelected;
}
