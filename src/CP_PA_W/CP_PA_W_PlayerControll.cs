/*
 * Controls a networked player avatar. On the owning client it reads touch, keyboard and mouse
 * input to move and turn the body, tilt a linked camera, and trigger animations and wings; remote
 * copies only interpolate toward received transforms. Start picks the role: the owner (or any
 * instance in offline mode) sets up the camera, GUI subscription, gender RPC and Instance, while
 * remote copies turn off the camera and drop their physics components. FixedUpdate flags position
 * sends while the rigidbody moves, applies a cached wing size, sends the registered name once and
 * teleports fallen players back. Gender, name and wing size go out as buffered RPCs, so clients
 * that join later receive them too.
 */
using UnityEngine;

using NS_AUTHORIZATION;

namespace CP_PA_W
{
    public class CP_PA_W_PlayerControll : Photon.MonoBehaviour
    {
        static CP_PA_W_PlayerControll instance;
        public static CP_PA_W_PlayerControll Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Multiplies touch slide values for both body yaw and camera pitch on mobile.
        /// </summary>
        public static float Sensitivity_CameraSlideRotation = 0.35f;

        /// <summary>
        /// Mouse deltas are divided by screen size and then scaled by this. For example, a Mouse X
        /// of 1 on a 1600-pixel-wide screen turns the body 1 / 1600 * 800 = 0.5 degrees.
        /// </summary>
        public static float rotation_multiplerPC = 800;
        public static float rotation_speed_multipler_Android = 1.2f;

        [SerializeField]
        private Transform cameraPivitFIRSTPERSON;
        /// <summary>
        /// Static, so the first/third-person choice is shared by every instance and lasts as long
        /// as the class stays loaded; IsFirstPersonSlideValue flips it.
        /// </summary>
        private static bool isFirstPerson = false;

        /// <summary>
        /// Bounds for the accumulated pitch kept in rotatedSumm: the camera can tilt less than 90
        /// degrees up and less than 90 degrees down from its starting angle.
        /// </summary>
        int downHorAngleLimiter = 90;
        int upHorAngleLimiter = 90;
        float rotation_speed_divider = 70f;

        public CP_PA_W_GenreApply genreApplyMale;
        public CP_PA_W_GenreApply genreApplyfemale;

        private float camRotCurentAngle = 0f;

        private Transform transformMy;

        public float runSpeed = 10.0f;
        private float moveSpeed = 3.0f;
        public float rotateMultipler = 5f;


        public GameObject name_text;

        Vector3 curentCamPivitPointPos;
        bool canControl = true;
        int canControllCounter = 0;

        bool canMove = true;

        /// <summary>
        /// Works as a lock counter: each false decrements it, each true increments it, and control
        /// is on only while it is exactly zero. Two false sets give -2, one true still leaves -1
        /// and locked, and a second true unlocks. Any nonzero count, positive included, disables
        /// control, so each false must be paired with a true.
        /// </summary>
        public bool CanControl
        {
            get
            {
                return this.canControl;
            }
            set
            {
                if(value)
                {
                    canControllCounter++;
                }
                else
                {
                    canControllCounter--;
                }

                if (canControllCounter == 0)
                {
                    canControl = true;
                }
                else
                {
                    canControl = false;
                }
            }
        }

        public bool CanMove
        {
            get
            {
                return this.canMove;
            }
            set
            {
                canMove = value;
            }
        }

        public Vector3 TargetMovePosition
        {
            set
            {
                this.targetMovePosition = value;
            }
        }
        Vector3 targetMovePosition;

        /// <summary>
        /// If InitWingsSize runs before windManager is assigned, the size is cached here and
        /// FixedUpdate applies it once the manager exists.
        /// </summary>
        bool needChangeWindSize;
        float cashedWindSize;

        /// <summary>
        /// Applied in the camera's local space after it is aligned with the player, so (0, 2, -3)
        /// places it 2 units up and 3 behind along the player's facing.
        /// </summary>
        [SerializeField]
        private Vector3 cameraOffsetFromPlayer = new Vector3(0, 2, -3);

        [HideInInspector]
        public GameObject goThis;


        GameObject cameraOfPlayerObj;

        Vector3 starCamRot;

        Rigidbody rigidbodyMy;

        private string debugString = string.Empty;

        /// <summary>
        /// Used every Update on remote copies, and on the owner while the fly button is held with
        /// control or movement locked.
        /// </summary>
        public CP_PA_W_TransformLerp transformLerp = new CP_PA_W_TransformLerp();

        [PunRPC]
        void ApplyGenre_RPC(bool globalLVar_IsMale)
        {
            // Both components receive the same flag; each one decides for itself whether to act on
            // it.
            genreApplyMale.Apply(globalLVar_IsMale);
            genreApplyfemale.Apply(globalLVar_IsMale);
        }

        
        [PunRPC]
        void SetName(string name)
        {
            // Requires name_text to carry a TextMesh.
            this.name_text.GetComponent<TextMesh>().text = name;
        }

        public WingsManager windManager;
        
        [PunRPC]
        void InitWingsSize(float size)
        {
            if(windManager == null)
            {
                this.needChangeWindSize = true;
                this.cashedWindSize = size;
                return;
            }
            windManager.SetWingsSize(size);
        }

        [PunRPC]
        public void ChangeWingsSize(float size)
        {
            this.windManager.SetWingsSize(size);
        }

        public void InitWingSize()
        {
            // Sent AllBuffered, so the stored size reaches this client's InitWingsSize as well as
            // every current and later client.
            this.photonView.RPC(
                "InitWingsSize",
                PhotonTargets.AllBuffered,
                this.windManager.LoadWingsSize());
        }

        /// <summary>
        /// Makes sure the registered name is broadcast only once, from the owner's first
        /// FixedUpdate.
        /// </summary>
        private bool nameWasSend = false;
        void Start()
        {
            // In offline mode, only one Player-tagged object should drive input. An extra instance
            // destroys itself and returns before any setup; Destroy only takes effect at the end
            // of the frame, so the early return is what stops further setup.
            if(GlobalGameVars.IsOnlineMode == false && GameObject.FindGameObjectsWithTag("Player").Length > 1)
            {
                Destroy(this.gameObject);
                return;
            }
            
            // Requires a direct child named exactly "Camera"; the error message names the object
            // that lacks it.
            Transform camera = this.transform.FindChild("Camera");
            if (camera == null)
            {
                Debug.LogError("Cant find transform of Camera (child of " + this.gameObject.name + ")");
            }
            cameraOfPlayerObj = camera.gameObject;
            
            InitDPI();

            rigidbodyMy = this.GetComponent<Rigidbody>();
            
            if (this.photonView.isMine || GlobalGameVars.IsOnlineMode == false)
            {
                // In first person, the owner's own meshes are hidden so the camera is not inside
                // visible body geometry.
                this.SetActiveOrNotAllChildMeshRenderers(!isFirstPerson);

                SubscribeForEventsOfClass_ExmpleGUI();

                // Applied locally right away, and also broadcast buffered so the other copies of
                // this avatar pick the same gender.
                ApplyGenre_RPC(PhotonForAndroid.GlobalLevelVars.GenreIsMale);
                this.photonView.RPC(
                    "ApplyGenre_RPC",
                    PhotonTargets.AllBuffered,
                    PhotonForAndroid.GlobalLevelVars.GenreIsMale                    );


                this.UpdateLinkedCamera();

                // Captured after UpdateLinkedCamera, so pitch tracking starts from the camera's
                // aligned orientation.
                starCamRot = cameraOfPlayerObj.transform.eulerAngles;

                this.name_text.SetActive(false);

                instance = this;
            }
            else
            {
                // On remote copies, only the owner's camera should render. Removing the Rigidbody
                // and CapsuleCollider leaves the copy positioned by interpolation alone, without
                // physics.
                cameraOfPlayerObj.SetActive(false);

                Destroy(this.GetComponent<Rigidbody>());
                Destroy(this.GetComponent<CapsuleCollider>());
            }

            // These references are set only at the end of Start, so an offline duplicate that
            // returned early never gets them.
            this.goThis = this.gameObject;

            this.transformMy = this.transform;
        }
        
        void FixedUpdate()
        {
            if (this.photonView.isMine)
            {
                // Any nonzero linear or angular speed sets the flag, and the sender packs this
                // object's position and angles on its next serialization write.
                if (rigidbodyMy.velocity.magnitude > 0 || rigidbodyMy.angularVelocity.magnitude > 0)
                {
                    CP_PA_W_NetworkDataSender.SendPosAndRotRegular = true;
                }
            }

            if(needChangeWindSize && windManager != null)
            {
                this.needChangeWindSize = false;
                windManager.SetWingsSize(cashedWindSize);
            }

            if (this.photonView.isMine)
            {
                if (nameWasSend == false)
                {
                    nameWasSend = true;
                    string regName = Authorization.GetRegisteredName();
                    this.photonView.RPC(
                    "SetName",
                    PhotonTargets.AllBuffered,
                    regName);
                }
                AutoRestart();
            }
        }

        void AutoRestart()
        {
            // A player that falls below y = -3 is moved to the position and rotation of the object
            // named "InitServer"; GameObject.Find only finds active objects.
            if(transformMy.position.y < - 3)
            {
                Transform serverInitializir = GameObject.Find("InitServer").transform;
                transformMy.position = serverInitializir.position;
                transformMy.rotation = serverInitializir.rotation;
            }
        }

        /// <summary>
        /// Running total of pitch applied so far, kept above -downHorAngleLimiter and below
        /// upHorAngleLimiter. Positive input tilts the camera up by lowering the x euler angle.
        /// </summary>
        float rotatedSumm = 0;
        void RotateCameraVerticly(float inputAxeY)
        {
            if(inputAxeY > 0)
            {
                // A step that would cross the limit is rejected as a whole rather than clamped.
                // From 85, an input of 10 gives 95, which is not below 90, so the camera stays at
                // 85.
                if (rotatedSumm + inputAxeY < this.upHorAngleLimiter)
                {
                    starCamRot = new Vector3(starCamRot.x - inputAxeY, starCamRot.y, starCamRot.z);
                    rotatedSumm += inputAxeY;
                }
            }
            else
            if (inputAxeY < 0)
            {
                // Because the input is negative, rotatedSumm - -inputAxeY is rotatedSumm plus the
                // input. From -85, an input of -10 gives -95, which is not above -90, so the step
                // is dropped.
                if (rotatedSumm - -inputAxeY > -this.downHorAngleLimiter)
                {
                    starCamRot = new Vector3(starCamRot.x + -inputAxeY, starCamRot.y, starCamRot.z);
                    rotatedSumm -= -inputAxeY;
                }
            }


            // Yaw is always taken from the body, so the camera faces the player's heading; only
            // pitch and roll come from the tracked starCamRot.
            Vector3 vecRot = new Vector3(
                starCamRot.x,
                this.transform.rotation.eulerAngles.y,
                starCamRot.z);
            if (this.cameraOfPlayerObj != null)
            {
                this.cameraOfPlayerObj.transform.rotation = Quaternion.Euler(vecRot);
            }
        }
        
        private void CameraAndPlayerRotationAnMove_Mobile()
        {
            foreach (Touch touch in Input.touches)
            {
                // Touches on the right half of the screen turn the body horizontally and tilt the
                // camera vertically.
                if (touch.position.x > Screen.width / 2)
                {
                    this.transformMy.Rotate(
                        0,
                        IndependentSlide.X_SpeedDependent(touch) * Sensitivity_CameraSlideRotation,
                        0);
                    this.RotateCameraVerticly(IndependentSlide.Y_SpeedDependent(touch) * Sensitivity_CameraSlideRotation);
                }
                else
                {
                    // Screen.height minus y converts the bottom-origin touch to top-origin GUI
                    // coordinates. A left-half touch above the top edge of the GUI's bottom button
                    // row moves the player forward; touches on that row are left to the buttons.
                    if (Screen.height - touch.position.y < CP_PA_W_ExampleGUI.downLinebutonsTopPosition)
                    {
                        this.transformMy.Translate(0, 0, moveSpeed * Time.deltaTime);
                    }
                }
            }
        }



        void SubscribeForEventsOfClass_ExmpleGUI()
        {
            // Needs CP_PA_W_ExampleGUI.Instance to exist when the owner's Start runs.
            CP_PA_W_ExampleGUI.Instance.EventButtonHolding_FlyFront += EventSobscriber_ButtonFlyFrontHolding;
        }

        void OnDestroy()
        {
            // Runs on every instance, including remote copies that never subscribed; removing a
            // delegate that was never added leaves a C# event unchanged.
            CP_PA_W_ExampleGUI.Instance.EventButtonHolding_FlyFront -= EventSobscriber_ButtonFlyFrontHolding;
        }

        void EventSobscriber_ButtonFlyFrontHolding()
        {

            // While the fly button is held, the owner steps forward if the slope check allows it.
            // When control or movement is locked, the transform is interpolated instead.
            if (canControl && this.canMove)
            {
                if (this.photonView.isMine)
                {
                    if(CheckHillByRay())
                    {
                        this.transformMy.Translate(0, 0, this.moveSpeed * Time.deltaTime);
                    }
                }
            }
            else
            {
                this.transformLerp.LerpProcessing(this.transformMy);
            }
        }

        void SetActiveOrNotAllChildMeshRenderers(bool inIsActive)
        {
            // GetComponentsInChildren also returns this object's own MeshRenderer and, by default,
            // skips inactive children.
            MeshRenderer[] mrs = this.gameObject.GetComponentsInChildren<MeshRenderer>();

            for (int i = 0; i < mrs.Length; i++)
            {
                if (inIsActive)
                {
                    mrs[i].enabled = true;
                }
                else
                {
                    mrs[i].enabled = false;
                }
            }
        }

        public void IsFirstPersonSlideValue()
        {
            isFirstPerson = !isFirstPerson;
            // The meshes are hidden when switching into first person and shown when switching
            // back, before the camera is moved to the matching spot.
            this.SetActiveOrNotAllChildMeshRenderers(!isFirstPerson);

            this.UpdateLinkedCamera();
        }

        /// <summary>
        /// The camera is snapped to the player's pose and then moved in its own local space, to the
        /// first-person pivot's localPosition or to cameraOffsetFromPlayer. It is called from Start
        /// and on each view toggle.
        /// </summary>
        private void UpdateLinkedCamera()
        {
            if (cameraOfPlayerObj != null)
            {
                cameraOfPlayerObj.transform.position = this.transform.position;
                cameraOfPlayerObj.transform.rotation = this.transform.rotation;

                if (isFirstPerson)
                {

                    cameraOfPlayerObj.transform.Translate(cameraPivitFIRSTPERSON.localPosition);
                }
                else
                {

                    cameraOfPlayerObj.transform.Translate(cameraOffsetFromPlayer);
                }


            }
        }




        void Update()
        {
            if (this.photonView.isMine)
            {
                if (canControl)
                {
                    CameraAndPlayerRotationAnMove_Mobile();
                    // Keyboard and mouse movement is skipped while any touch is active, so touch
                    // and PC input don't both move the player in the same frame. The animation
                    // keys are still read.
                    if (Input.touches.Length == 0) ControllMovement_PC();
                    ControllAnimations_PC();
                }
            }
            else
            {
                this.transformLerp.LerpProcessing(this.transformMy);
            }
        }
        
        RaycastHit rayHit;

        [SerializeField]
        PlayerFootGround playerFootGround;

        /// <summary>
        /// Casts a line from the foot point along its forward vector. Movement is blocked only if
        /// the line hits an object named exactly "Terrain" whose surface normal is more than 50
        /// degrees from straight up. For example, a 60-degree terrain slope blocks, while a
        /// 40-degree slope or a wall on any other object does not.
        /// </summary>
        bool CheckHillByRay()
        {
            Debug.DrawLine(playerFootGround.getPosition(), playerFootGround.getPosition() + playerFootGround.getForward(), Color.red, 5.0f);

            // This local shadows the canMove field; the field is left untouched.
            bool canMove = true;
            if (Physics.Linecast(playerFootGround.getPosition(), playerFootGround.getPosition() + playerFootGround.getForward(), out rayHit))
            {
                if (rayHit.collider != null)
                {
                    if (rayHit.collider.gameObject.name == "Terrain")
                    {
                        if (Vector3.Angle(rayHit.normal, new Vector3(0f, 1f, 0f)) > 50f)
                        {
                            canMove = false;
                        }
                    }
                }
            }

            return canMove;
        }

        private void ControllMovement_PC()
        {
            float curSpeed = moveSpeed;

            if (Input.GetKey(KeyCode.LeftShift))
            {
                curSpeed = runSpeed;
            }

            // E both moves forward here and turns the wings on in ControllAnimations_PC.
            if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.E))
            {
                if (this.CheckHillByRay())
                {
                    this.transformMy.Translate(0, 0, curSpeed * Time.deltaTime);
                }
            }


            float rotY = Input.GetAxis("Mouse X") / Screen.width * rotation_multiplerPC;
            this.transform.Rotate(0, rotY, 0);

            float rotX = Input.GetAxis("Mouse Y") / Screen.height * rotation_multiplerPC;
            this.RotateCameraVerticly(rotX);

        }

        private void ControllAnimations_PC()
        {
            // While the wings are off, pressing Shift with W held switches to RUN, releasing Shift
            // with W held switches back to WALK, and pressing W chooses RUN or WALK from the Shift
            // state.
            if (Input.GetKeyDown(KeyCode.LeftShift))
            {
                if (WingsManager.Instance.IsActive == false)
                {
                    if (Input.GetKey(KeyCode.W))
                    {
                        CP_PA_W_PlayerAnimatorControler.Instance.PlayAnimationAndSendViaPhoton(CP_PA_W_PlayerAnimatorControler.EnAnimations.RUN);
                    }
                }
            }
            if (Input.GetKeyUp(KeyCode.LeftShift))
            {
                if (WingsManager.Instance.IsActive == false)
                {
                    if (Input.GetKey(KeyCode.W))
                    {
                        CP_PA_W_PlayerAnimatorControler.Instance.PlayAnimationAndSendViaPhoton(CP_PA_W_PlayerAnimatorControler.EnAnimations.WALK);
                    }
                }
            }

            if (Input.GetKeyDown(KeyCode.W))
            {
                if (WingsManager.Instance.IsActive == false)
                {
                    if (Input.GetKey(KeyCode.LeftShift))
                    {
                        CP_PA_W_PlayerAnimatorControler.Instance.PlayAnimationAndSendViaPhoton(CP_PA_W_PlayerAnimatorControler.EnAnimations.RUN);
                    }
                    else
                    {
                        CP_PA_W_PlayerAnimatorControler.Instance.PlayAnimationAndSendViaPhoton(CP_PA_W_PlayerAnimatorControler.EnAnimations.WALK);
                    }
                }
            }

            // Releasing W, 1 or 3 always plays IDLE, whether or not the wings are active.
            if (Input.GetKeyUp(KeyCode.W) || Input.GetKeyUp(KeyCode.Alpha1) || Input.GetKeyUp(KeyCode.Alpha3))
            {
                CP_PA_W_PlayerAnimatorControler.Instance.PlayAnimationAndSendViaPhoton(CP_PA_W_PlayerAnimatorControler.EnAnimations.IDLE);
            }
            
            // Q and E each keep the wings active only while held. Releasing either key sends
            // WINGS_OFF and deactivates them, even if the other key is still down.
            if (Input.GetKeyDown(KeyCode.Q))
            {
                WingsManager.Instance.IsActive = true;
                CP_PA_W_NetworkDataSender.SendDataByType(CP_PA_W_DataSendTypes.WINGS_ON);

            }
            else
            if (Input.GetKeyUp(KeyCode.Q))
            {
                WingsManager.Instance.IsActive = false;
                CP_PA_W_NetworkDataSender.SendDataByType(CP_PA_W_DataSendTypes.WINGS_OFF);
            }

            if (Input.GetKeyDown(KeyCode.E))
            {
                WingsManager.Instance.IsActive = true;
                CP_PA_W_NetworkDataSender.SendDataByType(CP_PA_W_DataSendTypes.WINGS_ON);

            }
            else
              if (Input.GetKeyUp(KeyCode.E))
            {
                WingsManager.Instance.IsActive = false;
                CP_PA_W_NetworkDataSender.SendDataByType(CP_PA_W_DataSendTypes.WINGS_OFF);
            }

            if (Input.GetKeyDown(KeyCode.Alpha1))
            {
                CP_PA_W_PlayerAnimatorControler.Instance.PlayAnimationAndSendViaPhoton(CP_PA_W_PlayerAnimatorControler.EnAnimations.HELLO);
            }

            // Key 2 calls HideUnhide on the wings manager.
            if(Input.GetKeyDown(KeyCode.Alpha2))
            {
                WingsManager.Instance.HideUnhide();
            }
        }
        
        private void InitDPI()
        {
            dpi = Screen.dpi;
            // Screen.dpi is 0 when the platform can't report it, so 160 is used instead.
            if (dpi == 0.0f)
            {
                dpi = 160.0f;
            }
        }

        float dpi = 160.0f;
    }
}
