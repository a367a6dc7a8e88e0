/*
 * Draws the in-game touch GUI once a Photon room is joined, switching among three screens: game
 * controls, a chat view and a main menu. OnGUI reads the current state on each pass. The game
 * screen draws the fly buttons, the camera toggle, the menu button, the wings GUI and a chat
 * button. Pressing chat moves to the CHAT state and blocks player control until the chat view
 * reports it is done. Start wires the main menu's events and caches the button height, which
 * Update turns into the top edge of the bottom button row, while the fly buttons switch
 * WingsManager and send WINGS_ON or WINGS_OFF on press and release.
 */
using UnityEngine;
using NS_CHAT_WWW;

using PhotonForAndroid;
using CP_PA_W;
using NS_AdMobVelvavel;

namespace CP_PA_W
{
    public class CP_PA_W_ExampleGUI : MonoBehaviour
    {
        /// <summary>
        /// Set by the first instance that runs Start and never cleared here, so Instance returns
        /// null until then.
        /// </summary>
        static CP_PA_W_ExampleGUI instance = null;
        
        enum EnCurentGUI { GAME_GUI, MAIN_MENU, CHAT };
        /// <summary>
        /// enCurentGUI starts as GAME_GUI, the first enum value; lastGUIState is what the GUI
        /// returns to when the main menu closes.
        /// </summary>
        EnCurentGUI lastGUIState, enCurentGUI;
        MainMenu mainMenu = new MainMenu();

        /// <summary>
        /// Records that ButtonDo_FlyUp turned the wings on, so that WINGS_OFF goes out once on
        /// release instead of on every idle pass.
        /// </summary>
        bool bIsWingsOn = false;
        /// <summary>
        /// Recomputed every Update as screen height minus buttonsHeight, e.g. 1080 - 120 = 960.
        /// </summary>
        public static int downLinebutonsTopPosition;


        /** Events */
        public delegate void DelegateEmpty();
        public event DelegateEmpty EventButtonHolding_move;
        /// <summary>
        /// Raised from OnGUI on each pass where the fly-up-and-front button reports Stationary, so
        /// subscribers run repeatedly while it is held.
        /// </summary>
        public event DelegateEmpty EventButtonHolding_FlyFront;
        public event DelegateEmpty EventButtonHolding_Animation1;
        public event DelegateEmpty EventButtonHolding_Animation2;
        public event DelegateEmpty EventButtonHolding_Animation3;

        /** Vars */
        bool realChat = true;

        /// <summary>
        /// Set on press of the fly-up-and-front button so its release sends WINGS_OFF only once.
        /// </summary>
        bool bButtonDo_FlyUpAndFront = false;
        /// <summary>
        /// Button side length in pixels, taken from ChatWWW in Start; every button rect here is
        /// sized and placed in multiples of it.
        /// </summary>
        public static int buttonsHeight;

        void InitVarsInStart()
        {
            buttonsHeight = ChatWWW.GetInstance().GetButtonsHeight();
        }

        void OnApplicationPause(bool pauseStatus)
        {
                
        }

        void OnApplicationQuit()
        {
        }

        public static CP_PA_W_ExampleGUI Instance
        {
            get
            {
                return instance;
            }
        }

        void Start()
        {
            // ChatWWW must be initialised before InitVarsInStart asks it for the button height.
            ChatWWW.GetInstance().Init();

            mainMenu.Event_LoadBackSceneButtonPressd += this.Event_LoadBackSceneButtonPressd_MainMenu;
            mainMenu.Event_MainManuClosed += this.Event_MainManuClosed_MainMenu;


            InitVarsInStart();

            // Keeps the first instance to register; a later copy does not replace it.
            if (instance == null)
            {
                instance = this;
            }
        }


        void Event_LoadBackSceneButtonPressd_MainMenu()
        {
            PhotonNetwork.Disconnect();
            SceneLoader.LoadScene("genreSeletion");
        }

        void Event_MainManuClosed_MainMenu()
        {
            enCurentGUI = lastGUIState;
        }

        void Event_ChatHistoryOpened_MyChatReplacement()
        {
            CP_PA_W_PlayerControll.Instance.CanControl = false;
        }

        void Event_ChatHistoryClosed_MyChatReplacement()
        {
            CP_PA_W_PlayerControll.Instance.CanControl = true;
        }

        void Update()
        {
            downLinebutonsTopPosition = Screen.height - buttonsHeight;
        }

        void OnGUI()
        {
            // Nothing is drawn here until a room is joined; PhotonForAndroid.InitServer draws its
            // connection panel in that time, and its Instance getter creates that object if none
            // exists.
            if(InitServer.Instance.Connected)
            {
                MySkinBlack.I().ApplySkin();

                switch (enCurentGUI)
                {
                    case EnCurentGUI.CHAT:

                        // When this returns true, the GUI goes back to game controls and player
                        // control is re-enabled.
                        if (ChatWWW.GetInstance().OnGUIMy(AdsSizeHelper.Banner_HEIGHT_PIXELS, true))
                        {
                            enCurentGUI = EnCurentGUI.GAME_GUI;
                            Event_ChatHistoryClosed_MyChatReplacement();
                        }

                        break;

                    case EnCurentGUI.GAME_GUI:

                        // While the game menu is open only the menu is drawn, so the game buttons
                        // and chat button are hidden.
                        if (GUIGameManu.IsManuOpened() == false)
                        {
                            DrawMoveButtons();

                            GUIGameManu.ButtonOpenManu(buttonsHeight);

                            WingsManager.Instance.OnGUImy();

                            // Opening chat disables player control until the chat view returns
                            // true.
                            if (ChatWWW.GetInstance().ButtonOpenChat(buttonsHeight*2, Screen.width - buttonsHeight*4))
                            {
                                enCurentGUI = EnCurentGUI.CHAT;
                                Event_ChatHistoryOpened_MyChatReplacement();
                            }
                        }
                        else if (GUIGameManu.IsManuOpened() == true)
                        {
                            GUIGameManu.OnGUIMy();
                        }

                        break;

                    case EnCurentGUI.MAIN_MENU:

                        mainMenu.OnGUI_My();

                        break;
                }
            }
            
        }

        void DrawMoveButtons()
        {
            // On scenes where WingsManager.dontProcessWindsOnThisScene is set, only the camera
            // button is drawn.
            if (!WingsManager.dontProcessWindsOnThisScene)
            {
                ButtonDo_FlyUp();

                ButtonDo_FlyUpAndFront();
            }
            ButtonDo_ChangeViewFIRSTorTHIRDperson();
        }

        void Button_Gyro()
        {
            // Left column, one row above the bottom row.
            Rect _rect = new Rect(0, Screen.height - buttonsHeight*2, buttonsHeight, buttonsHeight);
            Gyro.getInstance().GUI_Button(_rect);
        }

        void ButtonDo_FlyUp()
        {
            // Bottom row, second column: x = buttonsHeight, y = Screen.height - buttonsHeight.
            Rect _rect = new Rect(buttonsHeight, Screen.height - buttonsHeight, buttonsHeight, buttonsHeight);

            switch (MySkinBlack.I().ButtonRect(_rect, ResourcesPickture.GetInstance().Get_button_fly_up()))
            {
                case MySkinBlack.TouchPhaseMy.Began:

                    WingsManager.Instance.IsActive = true;

                    CP_PA_W_NetworkDataSender.SendDataByType(CP_PA_W_DataSendTypes.WINGS_ON);
                    bIsWingsOn = true;

                    break;

                case MySkinBlack.TouchPhaseMy.Nothing:

                    // Only a flight this button started is ended here, so WINGS_OFF is sent once
                    // per press.
                    if (bIsWingsOn)
                    {
                        WingsManager.Instance.IsActive = false;
                        CP_PA_W_NetworkDataSender.SendDataByType(CP_PA_W_DataSendTypes.WINGS_OFF);
                        bIsWingsOn = false;
                    }

                    break;
            }
        }

        void ButtonDo_FlyUpAndFront()
        {
            // Bottom-left corner, directly left of the fly-up button.
            Rect _rect = new Rect(0, Screen.height - buttonsHeight, buttonsHeight, buttonsHeight);

            switch (MySkinBlack.I().ButtonRect(_rect, ResourcesPickture.GetInstance().Get_buttonFlyUpAndFront()))
            {
                case MySkinBlack.TouchPhaseMy.Began:

                    bButtonDo_FlyUpAndFront = true;

                    if (WingsManager.Instance.IsActive == false)
                    {
                        WingsManager.Instance.IsActive = true;
                    }

                    // WINGS_ON is sent on every press, even when the wings were already active.
                    CP_PA_W_NetworkDataSender.SendDataByType(CP_PA_W_DataSendTypes.WINGS_ON);

                    break;

                case MySkinBlack.TouchPhaseMy.Stationary:

                    if (EventButtonHolding_FlyFront != null) EventButtonHolding_FlyFront();

                    break;

                case MySkinBlack.TouchPhaseMy.Nothing:

                    if (bButtonDo_FlyUpAndFront == true)
                    {
                        bButtonDo_FlyUpAndFront = false;

                        WingsManager.Instance.IsActive = false;
                        CP_PA_W_NetworkDataSender.SendDataByType(CP_PA_W_DataSendTypes.WINGS_OFF);
                    }

                    break;
            }
        }

        void ButtonDo_ChangeViewFIRSTorTHIRDperson()
        {
            // One button width in from the right edge, e.g. 1920 - 2*120 = 1680 when buttonsHeight
            // is 120.
            Rect _rect = new Rect(Screen.width - buttonsHeight * 2, Screen.height - buttonsHeight, buttonsHeight, buttonsHeight);

            switch (MySkinBlack.I().ButtonRect(_rect, ResourcesPickture.GetInstance().Get_changeCameraView()))
            {
                case MySkinBlack.TouchPhaseMy.Began:

                    // Only the press toggles the view; holding adds nothing.
                    CP_PA_W_PlayerControll.Instance.IsFirstPersonSlideValue();

                    break;

            }
        }
    }
}
