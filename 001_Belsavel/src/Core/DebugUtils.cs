using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Belsavel.Core.API;
using Belsavel.Core.GameContext;
using Belsavel.Core.ChangeEvents;
using Belsavel.Currency;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.Puzzle;
using Belsavel.Tutorials;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Belsavel.Core
{
    [CustomInspector]
    [OpenableClass]
    public class DebugSettings : Singleton<DebugSettings>
    {
        public static bool showCellInfo = false;

        [Header("Debug KeyBindings")]
        [InspectorComment("Selects the DebugSettings gameObject in the editor if possible")]
        [SerializeField] private KeyCode _selectSelfKey = KeyCode.D;
        [InspectorComment("Skips the tutorial if possible, clears the view presentation queue, sends the change events, etc.")]
        [SerializeField] private KeyCode _doAllTheThingsKey = KeyCode.C;
        [InspectorComment("Calls the API to update the SDV")]
        [SerializeField] private KeyCode _updateSDVKey = KeyCode.S;
        [InspectorComment("Forces a sync error to occur after an API call")]
        [SerializeField] private KeyCode _forceSyncError = KeyCode.F;
        [InspectorComment("Simulates a low memory warning")]
        [SerializeField] private KeyCode _simulateMemoryWarning = KeyCode.M;
        [InspectorComment("Simulates a connection error")]
        [SerializeField] private KeyCode _simulateConnectionError = KeyCode.Comma;

        [Header("Timescale KeyBindings && Properties")]
        [InspectorComment("Fast forwards the timescale while this key is held")]
        [SerializeField] private KeyCode _speedUpKey = KeyCode.E;
        [SerializeField] private float _speedUpKeySpeed = 30f;
        [InspectorComment("Slows down the timescale while this key is held")]
        [SerializeField, Space] private KeyCode _slowDownKey = KeyCode.Q;
        [SerializeField] private float _slowDownKeySpeed = 0.1f;
        [Space, Range(1, 100)] public float speedUpTimescale = 1;
        [Range(0, 1)] public float slowDownTimescale = 1;
        [SerializeField] private bool _timescaleScrubbingEnabled;
        private Vector2? _timescaleScrubStartPosition;


        [Header("Debug Properties")]
        public bool loggingEnabled = true;
        private float _cachedSpeedUpTimescale = 1f;
        private float _cachedSlowDownTimescale = 1f;

        public bool TimeScaleScrubberEnabled
        {
            get { return _timescaleScrubbingEnabled; }
            set { _timescaleScrubbingEnabled = value; }
        }

        private void Awake()
        {
            if (!Debug.isDebugBuild)
            {
                Destroy(this);
                return;
            }
        }

        private void Update()
        {
            HandleKeyboardEvents();
            UpdateTimescaleScrubbing();
        }

        private void OnValidate()
        {
            if (_cachedSpeedUpTimescale != speedUpTimescale)
            {
                _cachedSpeedUpTimescale = speedUpTimescale;

                slowDownTimescale = speedUpTimescale;
                _cachedSlowDownTimescale = speedUpTimescale;
                Time.timeScale = speedUpTimescale;
            }
            else if (_cachedSlowDownTimescale != slowDownTimescale)
            {
                _cachedSlowDownTimescale = slowDownTimescale;

                speedUpTimescale = slowDownTimescale;
                _cachedSpeedUpTimescale = slowDownTimescale;
                Time.timeScale = slowDownTimescale;
            }

            S8Debug.loggingEnabled = loggingEnabled;
        }

        private void HandleKeyboardEvents()
        {
            if (Input.GetKeyDown(_selectSelfKey))
            {
                SelectSelf();
            }
            else if (Input.GetKeyDown(_doAllTheThingsKey))
            {
                DoAllTheThings();
            }
            else if (Input.GetKeyDown(_updateSDVKey))
            {
                UpdateSDV();
            }
            else if (Input.GetKeyDown(_forceSyncError))
            {
                ForceSyncError();
            }
            else if (Input.GetKeyDown(_simulateMemoryWarning))
            {
                SimulateMemoryWarning();
            }
            else if (Input.GetKeyDown(_simulateConnectionError))
            {
                SimulateConnectionError();
            }

            if (Input.GetKeyDown(_speedUpKey))
            {
                speedUpTimescale = _speedUpKeySpeed;
                OnValidate();
            }
            else if (Input.GetKeyDown(_slowDownKey))
            {
                slowDownTimescale = _slowDownKeySpeed;
                OnValidate();
            }
            if (Input.GetKeyUp(_speedUpKey) || Input.GetKeyUp(_slowDownKey))
            {
                slowDownTimescale = 1f;
                OnValidate();
            }
        }

        private void UpdateTimescaleScrubbing()
        {
            if (_timescaleScrubbingEnabled && Input.touchCount == 2)
            {
                Vector2 mousePosition = Camera.main.ScreenToViewportPoint(Input.mousePosition);

                if (_timescaleScrubStartPosition == null)
                {
                    _timescaleScrubStartPosition = mousePosition;
                }

                Vector2 scrubDelta = mousePosition - _timescaleScrubStartPosition.Value;

                float timeScale = scrubDelta.y > 0 ? _speedUpKeySpeed : _slowDownKeySpeed;
                float scrubRatio = Mathf.Clamp(Mathf.Abs(scrubDelta.y) * 3.0f, 0.0f, 1.0f);
                speedUpTimescale = Mathf.Lerp(1f, timeScale, scrubRatio);
                OnValidate();
            }
            else if (_timescaleScrubStartPosition != null)
            {
                slowDownTimescale = 1f;
                OnValidate();
                _timescaleScrubStartPosition = null;
            }
        }

        private void SelectSelf()
        {
#if UNITY_EDITOR
            UnityEditor.Selection.activeObject = this;
#endif
        }

        [MakeInspectorButton]
        private void DoAllTheThings()
        {
            SkipTutorialIfPossible();
            ClearViewPresentationBackgroundQueue();
            SubmitChangeEvents();
        }

        private void SkipTutorialIfPossible()
        {
            if (!Application.isPlaying)
            {
                return;
            }

            if (TutorialManager.Instance.IsUserInTutorial())
            {
                TutorialManager.Instance.SkipCurrentTutorial();
            }
        }

        private void ClearViewPresentationBackgroundQueue()
        {
            if (!Application.isPlaying)
            {
                return;
            }

            ViewPresentationManager viewPresentationManager = ViewPresentationManager.Instance;
            InvokePrivateInstanceMethod(viewPresentationManager, "Reset");
        }

        [MakeInspectorButton]
        [OpenableMethod]
        private void SubmitChangeEvents()
        {
            if (!Application.isPlaying)
            {
                return;
            }

            ChangeEventController.Instance.DebugSubmitChangeEvents();
        }

        [MakeInspectorButton("Update SDV")]
        private void UpdateSDV()
        {
            if (!Application.isPlaying)
            {
                return;
            }

            ChangeEventController.Instance.DebugForceSDVUpdate();
        }

        [MakeInspectorButton]
        private void ForceSyncError()
        {
            if (!Application.isPlaying)
            {
                return;
            }

            ChangeEventController.Instance.DebugForceSyncError();
        }

        [MakeInspectorButton]
        private void SimulateMemoryWarning()
        {
            if (!Application.isPlaying)
            {
                return;
            }

            DeviceUtils.Instance.DebugSimulateMemoryWarning();
        }

        [OpenableMethod, MakeInspectorButton]
        private void SimulateConnectionError()
        {
            if (!Application.isPlaying)
            {
                return;
            }

            ConnectionErrorHandler connectionErrorHandler = FindObjectOfType<ConnectionErrorHandler>();
            connectionErrorHandler.DebugConnectionError();
        }

        private object InvokePrivateInstanceMethod(object o, string methodName, object[] arguments = null)
        {
            System.Reflection.MethodInfo ret = o.GetType().GetMethod(methodName,
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return ret.Invoke(o, arguments ?? new object[] { });
        }
    }

    public class DebugObjectLogger : MonoBehaviour
    {
        [SerializeField] public string DebugLogFile = "DebugObjectLog.txt";
        [SerializeField] public int MaximumDepth = 5;
        [SerializeField] public bool TrackAllCoroutines = false;

        private StreamWriter _outputStream;

        private void Awake()
        {
        }

        private void Start()
        {
        }

        public static bool IsSameOrSubclassOf(UnityEngine.Object obj, Type type)
        {
            return obj.GetType().IsSubclassOf(type) || obj.GetType() == type;
        }

        public static Component[] GetComponentsContainingPrivateMethod(Component[] components, string methodName)
        {
            var compsAndMethod = from component in components
            where (component.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance |
                                                              System.Reflection.BindingFlags.NonPublic,
                null, System.Type.EmptyTypes, null) != null)
            select component;


            return compsAndMethod.ToArray() ?? new Component[] { };
        }

        public static int GetNumberOfObjectsOfType(UnityEngine.Object[] objects, Type type)
        {
            return objects.Count(obj => IsSameOrSubclassOf(obj, type));
        }

        public static int GetDescendantCount(GameObject gameObject)
        {
            if (!gameObject.activeInHierarchy)
            {
                return 0;
            }

            int sum = gameObject.transform.childCount;
            var childDescendantObjects = gameObject.transform.GetEnumerator();

            while (childDescendantObjects.MoveNext())
            {
                var transform = childDescendantObjects.Current as Transform;
                sum += GetDescendantCount(transform.gameObject);
            }
            return sum;
        }

        private void DisplayObjectHierarchy(GameObject gameObject, int currentDepth = 1)
        {
            if (!gameObject.activeInHierarchy)
            {
                return;
            }

            for (int i = 0; i < currentDepth - 1; ++i)
            {
                _outputStream.Write("  ");
            }

            if (currentDepth < MaximumDepth)
            {
                _outputStream.WriteLine("[" + gameObject.transform.childCount + "] " + gameObject.GetFullName());
                var childObjects = gameObject.transform.GetEnumerator();

                while (childObjects.MoveNext())
                {
                    var transform = childObjects.Current as Transform;
                    DisplayObjectHierarchy(transform.gameObject, currentDepth + 1);
                }
            }
            else
            {
                _outputStream.WriteLine("[" + GetDescendantCount(gameObject) + "] " + gameObject.GetFullName());
            }
        }

        private void DisplayGeneralStatsSection(UnityEngine.Object[] objects, GameObject pooledObjects)
        {
            _outputStream.WriteLine("=== General Stats ===\n");
            _outputStream.WriteLine("Total Objects:                " + objects.Length);
            _outputStream.WriteLine("Total GameObjects:            " + GetNumberOfObjectsOfType(objects, typeof(GameObject)));
            _outputStream.WriteLine("Total Components:             " + GetNumberOfObjectsOfType(objects, typeof(Component)));
            if (pooledObjects)
            {
                _outputStream.WriteLine("Total Pooled Objects:         " + pooledObjects.transform.childCount);
            }

            _outputStream.WriteLine("Total Running Animations:     " +
                                    objects.Where(obj => IsSameOrSubclassOf(obj, typeof(Animator))).Count(animator => (animator as Animator).isActiveAndEnabled));

            _outputStream.WriteLine("Total Running Coroutines:     " + CoroutineHelper.GetTrackedCoroutines().Count());

            _outputStream.WriteLine(string.Empty);
            _outputStream.WriteLine("Total Cameras:                " + GetNumberOfObjectsOfType(objects, typeof(Camera)));
            _outputStream.WriteLine("Total Canvases:               " + GetNumberOfObjectsOfType(objects, typeof(Canvas)));
            _outputStream.WriteLine("Total CanvasGroups:           " + GetNumberOfObjectsOfType(objects, typeof(CanvasGroup)));
            _outputStream.WriteLine("Total BoxColiders:            " + GetNumberOfObjectsOfType(objects, typeof(BoxCollider)));
            _outputStream.WriteLine("Total MeshRenderers:          " + GetNumberOfObjectsOfType(objects, typeof(MeshRenderer)));
            _outputStream.WriteLine("Total SkinnedMeshRenderers:   " + GetNumberOfObjectsOfType(objects, typeof(SkinnedMeshRenderer)));
            _outputStream.WriteLine("Total SpriteRenderers:        " + GetNumberOfObjectsOfType(objects, typeof(SpriteRenderer)));
            _outputStream.WriteLine("Total PrefabLoaders:          " + GetNumberOfObjectsOfType(objects, typeof(PrefabLoader)));
        }

        private void DisplayCoroutinesSection(IEnumerable<WeakReference> coroutines)
        {
            _outputStream.WriteLine("\n=== Running Coroutines (CoroutineHelper) ===\n");

            foreach (var coroutine in coroutines)
            {
                _outputStream.WriteLine(coroutine.Target);
            }
        }

        private void DisplayUpdateMethodsSection(Component[] components)
        {
            _outputStream.WriteLine("\n=== Update Methods ===\n");
            foreach (var component in GetComponentsContainingPrivateMethod(components, "Update"))
            {
                if (component != null)
                {
                    _outputStream.WriteLine(component.name + " : " + component.GetType().FullName);
                }
            }
        }

        private void DisplayFixedUpdateMethodsSection(Component[] components)
        {
            _outputStream.WriteLine("\n=== FixedUpdate Methods ===\n");
            foreach (var component in GetComponentsContainingPrivateMethod(components, "FixedUpdate"))
            {
                _outputStream.WriteLine(component.name + " : " + component.GetType().FullName);
            }
        }

        private void DisplayObjectHierarchySection(GameObject[] rootGameObjects)
        {
            _outputStream.WriteLine("\n=== Object Count ===\n");
            foreach (var childObject in rootGameObjects)
            {
                DisplayObjectHierarchy(childObject);
            }

        }

        private IEnumerator TrackGameObjects()
        {
            while (true)
            {
                Debug.Log("<color=yellow>DebugObjectLogger.TrackGameObjects()</color>");

                _outputStream = new StreamWriter(DebugLogFile, false);
                var allObjects = FindObjectsOfType<UnityEngine.Object>();
                yield return null;

                var allComponents = FindObjectsOfType<Component>();
                yield return null;

                DisplayGeneralStatsSection(allObjects, GameObject.Find("ObjectPool_"));
                yield return null;

                DisplayCoroutinesSection(CoroutineHelper.GetTrackedCoroutines());
                yield return null;

                DisplayUpdateMethodsSection(allComponents);
                yield return null;

                DisplayFixedUpdateMethodsSection(allComponents);
                yield return null;

                DisplayObjectHierarchySection(SceneManager.GetActiveScene().GetRootGameObjects());
                yield return null;

                _outputStream.Close();
                yield return new WaitForSeconds(10);
            }
        }
    }

    public class SendClientGlobalEventProgressState : MonoBehaviour
    {
        private void Start()
        {
            if (!GameContextModel<IUserInfoMessage, UserInfo>.Instance.IsTestingUser)
            {
                Destroy(this);
            }

            ChangeEventController.OnWillSendChangeEventsOnTimerInterval += HandleOnWillSendChangeEvents;
        }

        private void OnDestroy()
        {
            ChangeEventController.OnWillSendChangeEventsOnTimerInterval -= HandleOnWillSendChangeEvents;
        }

        private void HandleOnWillSendChangeEvents()
        {
            if (StormAPI.Instance.isBlockingCallInProgress)
            {
                return;
            }

            var lastGlobalEventProgress = GlobalEventManager.Instance.GetCurrentGlobalEventProgress().EventProgressMessage.Clone();
            var changeEvent = new SendClientGlobalEventProgressStateChangeEventMessage(lastGlobalEventProgress);
            ChangeEventController.Instance.AddChangeEvent(changeEvent);
        }
    }

    public class SendClientCurrencyState : MonoBehaviour
    {
        private List<GameCurrencyAmountMessage> _cachedCurrencyList = new List<GameCurrencyAmountMessage>();
        private Dictionary<int, int> _cachedLegacyCurrencyMap = new Dictionary<int, int>();

        private void Start()
        {
            if (!GameContextModel<IUserInfoMessage, UserInfo>.Instance.IsTestingUser)
            {
                Destroy(this);
                return;
            }

            ChangeEventController.OnWillSendChangeEventsOnTimerInterval += HandleOnWillSendChangeEvents;
        }

        private void OnDestroy()
        {
            ChangeEventController.OnWillSendChangeEventsOnTimerInterval -= HandleOnWillSendChangeEvents;
        }

        private void HandleOnWillSendChangeEvents()
        {
            if (StormAPI.Instance.isBlockingCallInProgress)
            {
                return;
            }

            ICurrencyManager currencyManager = CurrencyManagerFactory.GetCurrencyManager();
            _cachedCurrencyList.Clear();
            foreach (ICurrencyAmount currencyAmount in currencyManager.GetUserCurrencyList())
            {
                _cachedCurrencyList.Add(new GameCurrencyAmountMessage(currencyAmount.CurrencyId, currencyAmount.Amount));
            }

            ILegacyCurrencyManager legacyCurrencyManager = LegacyCurrencyManagerFactory.GetCurrencyManager();
            _cachedLegacyCurrencyMap.Clear();
            _cachedLegacyCurrencyMap.Add((int)CurrencyType.STORM_DOLLAR, legacyCurrencyManager.CurrencyAmount(CurrencyType.STORM_DOLLAR));
            _cachedLegacyCurrencyMap.Add((int)CurrencyType.COIN, legacyCurrencyManager.CurrencyAmount(CurrencyType.COIN));

            var changeEvent = new SendClientCurrencyStateChangeEventMessage(_cachedCurrencyList, _cachedLegacyCurrencyMap);
            ChangeEventController.Instance.AddChangeEvent(changeEvent);
        }
    }

    public class SendClientPuzzleInventoryState : MonoBehaviour
    {
        private void Start()
        {
            if (!GameContextModel<IUserInfoMessage, UserInfo>.Instance.IsTestingUser)
            {
                Destroy(this);
            }

            ChangeEventController.OnWillSendChangeEventsOnTimerInterval += HandleOnWillSendChangeEvents;
        }

        private void OnDestroy()
        {
            ChangeEventController.OnWillSendChangeEventsOnTimerInterval -= HandleOnWillSendChangeEvents;
        }

        private void HandleOnWillSendChangeEvents()
        {
            if (StormAPI.Instance.isBlockingCallInProgress)
            {
                return;
            }

            var changeEvent = new SendClientPuzzleInventoryStateChangeEventMessage(GameContextModel<IPuzzleUserInfoMessage, PuzzleUserInfo>.Instance.Inventory);
            ChangeEventController.Instance.AddChangeEvent(changeEvent);
        }
    }

    [RequireComponent(typeof(Text))]
    public class DebugUserInfoLabel : MonoBehaviour
    {
        private Text _label;
        public UserInfoProperty displayedProperty;

        public enum UserInfoProperty
        {
            UserId
        }

        private void Awake()
        {
            _label = gameObject.GetRequiredComponent<Text>();
        }

        private void Update()
        {
            _label.text = GameContextModel<IUserInfoMessage, UserInfo>.Instance.Id.ToString();
        }
    }

    public class SuicideBehaviour : MonoBehaviour
    {
        private void Start()
        {
            Destroy(gameObject);
        }
    }

    public class InspectorViewer : Singleton<InspectorViewer>
    {
        public List<string> inspectableTypes;
        public bool refreshEveryFrame;
    }
}
