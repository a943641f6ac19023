/*
 * Wraps a native logging library's categories in a managed Category object and builds typed event
 * trackers on top of it. Each tracker turns a track-data object into an ordered list of strings
 * that matches its SchemaKeyArray. S8LogTracker.LogWithTrackData checks that the category has info
 * logging enabled, then asks the S8Logger singleton to build a message from those strings plus the
 * category's schema MD5 and extended-info flag, sends it, and deletes it. Every native call
 * catches DllNotFoundException and falls back to a default, so all tracking quietly turns off when
 * the native library is absent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Belsavel.Currency;

namespace Belsavel
{
    namespace S8Log
    {
        /// <summary>
        /// Managed handle to one native logging category. The native pointer is set once in the
        /// constructor and passed to every exported call.
        /// </summary>
        public class Category
        {
            /// <summary>
            /// P/Invoke bindings into the native S8Log library. Each string parameter is marshalled
            /// with the default CharSet. Any call can throw DllNotFoundException when the library
            /// cannot be loaded, which is why every wrapper below catches it.
            /// </summary>
            [System.Runtime.InteropServices.DllImport ("S8Log", EntryPoint="GetCategoryInstance")]
            extern static System.IntPtr GetCategoryInstance(string category);

            [System.Runtime.InteropServices.DllImport ("S8Log", EntryPoint="GetExistingCategory")]
            extern static System.IntPtr GetExistingCategory(string category);

            [System.Runtime.InteropServices.DllImport ("S8Log", EntryPoint="GetRootCategory")]
            extern static System.IntPtr GetRootCategory();

            [System.Runtime.InteropServices.DllImport ("S8Log", EntryPoint="SetCategoryPriority")]
            extern static void SetCategoryPriority(IntPtr cat, int priority);

            [System.Runtime.InteropServices.DllImport ("S8Log", EntryPoint="SetCategoryUsesExtendedInfo")]
            extern static void SetCategoryUsesExtendedInfo(System.IntPtr cat, bool usesExtendedInfo);

            [System.Runtime.InteropServices.DllImport ("S8Log", EntryPoint="GetCategoryUsesExtendedInfo")]
            extern static bool GetCategoryUsesExtendedInfo(System.IntPtr cat);

            [System.Runtime.InteropServices.DllImport ("S8Log", EntryPoint="AddNewS8AppenderWithS8LayoutToCategory")]
            extern static System.IntPtr AddNewS8AppenderWithS8LayoutToCategory(System.IntPtr category, string name, string url, string caBundlePath);

            [System.Runtime.InteropServices.DllImport ("S8Log", EntryPoint="AddNewConsoleAppenderWithS8LayoutToCategory")]
            extern static System.IntPtr AddNewConsoleAppenderWithS8LayoutToCategory(System.IntPtr category, string name);

            [System.Runtime.InteropServices.DllImport ("S8Log", EntryPoint="IsCategoryInfoEnabled")]
            extern static bool IsCategoryInfoEnabled(System.IntPtr category);

            [System.Runtime.InteropServices.DllImport ("S8Log", EntryPoint="SetCategoryMetaData")]
            extern static void SetCategoryMetaData(System.IntPtr cat, string schemaMd5, bool useExtendedInfo, int numKeys);

            [System.Runtime.InteropServices.DllImport ("S8Log", EntryPoint="GetSchemaMd5")]
            extern static System.IntPtr GetSchemaMd5(System.IntPtr cat);

            [System.Runtime.InteropServices.DllImport ("S8Log", EntryPoint="FreeString")]
            extern static void FreeString(System.IntPtr stringToFree);

            [System.Runtime.InteropServices.DllImport ("S8Log", EntryPoint="SendInfo")]
            extern static void SendInfo(System.IntPtr cat, System.IntPtr logMessage);

            /// <summary>
            /// Native category pointer. It is IntPtr.Zero for the shared null category.
            /// </summary>
            System.IntPtr _cppCategory;
            /// <summary>
            /// Wraps the pointer as given without checking it, so IntPtr.Zero is accepted.
            /// </summary>
            public Category (System.IntPtr cppCategory)
            {
                this._cppCategory = cppCategory;
            }

            /// <summary>
            /// Fallback instance with a zero handle, returned by the three static lookups whenever
            /// the native side yields no category or cannot be loaded. One object is shared by all
            /// those callers.
            /// </summary>
            private static Category _sharedNullCategory = new Category(System.IntPtr.Zero);

            /// <summary>
            /// Read by S8LogTracker.IsTrackingEnabled as the gate for sending. It stays false when
            /// the library is missing, so no tracker sends anything in that case.
            /// </summary>
            public bool IsInfoEnabled {
                get {
                    bool isInfoEnabled = false;
                    try {
                        isInfoEnabled = IsCategoryInfoEnabled(_cppCategory);
                    } catch (DllNotFoundException) { //Probably in Editor
                    }

                    return isInfoEnabled;
                }
            }

            /// <summary>
            /// Passes the flag straight through to the native category. The getter reports false
            /// when the library is missing.
            /// </summary>
            public bool UsesExtendedInfo {
                set {
                    try {
                        SetCategoryUsesExtendedInfo(_cppCategory, value);
                    } catch (DllNotFoundException) { //Probably in Editor
                    }
                }
                get {
                    bool usesExtendedInfo = false;
                    try {
                        usesExtendedInfo = GetCategoryUsesExtendedInfo(_cppCategory);
                    } catch (DllNotFoundException) { //Probably in Editor
                    }
                    return usesExtendedInfo;
                }
            }

            /// <summary>
            /// Asks the native side for a string on every read. A non-zero pointer is copied into a
            /// managed string with Marshal.PtrToStringAnsi and then handed back to the native
            /// FreeString, so the copy must happen before the free. A zero pointer or a missing
            /// library yields String.Empty. SendLog reads this on each message.
            /// </summary>
            public string SchemaMd5 {
                get {
                    var schemaMd5 = String.Empty;
                    try {
                        var ptr = GetSchemaMd5(_cppCategory);
                        if (ptr != System.IntPtr.Zero) {
                            schemaMd5 = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr);
                            FreeString(ptr);
                        }
                    } catch (DllNotFoundException) { //Probably in Editor
                    }
                    return schemaMd5;
                }
            }

            /// <summary>
            /// Write-only. Unlike the other members, it skips the native call when the handle is
            /// zero. The enum value is passed as its underlying int.
            /// </summary>
            public PriorityLevel Priority {
                set {
                    if (_cppCategory == System.IntPtr.Zero) {
                        return;
                    }

                    try {
                        SetCategoryPriority(_cppCategory, (int)value);
                    } catch (DllNotFoundException) { //Probably in Editor
                    }
                }
            }

            /// <summary>
            /// Uses the native GetCategoryInstance. A zero result or a missing library returns the
            /// shared null category, so callers never receive null from this method.
            /// </summary>
            public static Category GetInstanceWithName(string category)
            {
                try {
                    var cppCategory = GetCategoryInstance(category);
                    if (cppCategory == System.IntPtr.Zero) {
                        return _sharedNullCategory;
                    }
                    return new Category(cppCategory);
                } catch (DllNotFoundException) { //Probably in Editor
                    return _sharedNullCategory;
                }
            }

            /// <summary>
            /// Same fallback rules as GetInstanceWithName, but it calls the native
            /// GetExistingCategory instead.
            /// </summary>
            public static Category GetExisting(string category)
            {
                try {
                    var cppCategory = GetExistingCategory(category);
                    if (cppCategory == System.IntPtr.Zero) {
                        return _sharedNullCategory;
                    }
                    return new Category(cppCategory);
                } catch (DllNotFoundException) { //Probably in Editor
                    return _sharedNullCategory;
                }
            }

            /// <summary>
            /// Wraps the native root category, with the same shared null fallback when the result
            /// is zero or the library is missing.
            /// </summary>
            public static Category GetRoot ()
            {
                try {
                    var cppCategory = GetRootCategory();
                    if (cppCategory == System.IntPtr.Zero) {
                        return _sharedNullCategory;
                    }
                    return new Category(cppCategory);
                } catch (DllNotFoundException) { //Probably in Editor
                    return _sharedNullCategory;
                }
            }

            /// <summary>
            /// Returns the native appender pointer unchanged. IntPtr.Zero is returned when the
            /// library is missing, so callers can test for zero.
            /// </summary>
            public IntPtr AddNewS8AppenderWithS8Layout (string name, string url, string caBundlePath)
            {
                IntPtr appender;
                try {
                    appender = AddNewS8AppenderWithS8LayoutToCategory(this._cppCategory, name, url, caBundlePath);
                } catch (DllNotFoundException) { //Probably in Editor
                    appender = IntPtr.Zero;
                }

                return appender;
            }

            /// <summary>
            /// Console counterpart of AddNewS8AppenderWithS8Layout. It returns IntPtr.Zero when the
            /// library cannot be loaded.
            /// </summary>
            public IntPtr AddNewConsoleAppenderWithS8Layout (string name)
            {
                IntPtr appender;
                try {
                    appender = AddNewConsoleAppenderWithS8LayoutToCategory(this._cppCategory, name);
                } catch (DllNotFoundException) { //Probably in Editor
                    appender = IntPtr.Zero;
                }
                return appender;
            }

            /// <summary>
            /// Forwards the schema MD5, extended-info flag and key count to the native category.
            /// Nothing is returned and load failures are swallowed.
            /// </summary>
            public void SetMetadata(string schemaMd5, bool useExtendedInfo, int numKeys)
            {
                try {
                    SetCategoryMetaData(_cppCategory, schemaMd5, useExtendedInfo, numKeys); 
                } catch (DllNotFoundException) { //Probably in Editor
                }
            }

            /// <summary>
            /// Overload that forwards a prepared native message pointer together with this
            /// category's handle. SendLog deletes the message afterwards through S8Logger.
            /// </summary>
            public void SendInfo (System.IntPtr logMessage)
            {
                try {
                    SendInfo(_cppCategory, logMessage); 
                } catch (DllNotFoundException) { //Probably in Editor
                }
            }
        }

        /// <summary>
        /// Hardware snapshot fields. ConstructArrayWithTrackData sends them as strings in
        /// SchemaKeyArray order.
        /// </summary>
        public class S8LogHardwareTrackData : S8LogTrackData
        {
            public string DeviceModel { get; set; }
            public string ProcessorType { get; set; }
            public int ProcessorCount { get; set; }
            public int ProcessorFrequency { get; set; }
            public int MemorySize { get; set; }
            public string GraphicsDeviceVendor { get; set; }
            public string GraphicsDeviceName { get; set; }
            public int GraphicsMemorySize { get; set; }
            public string InstallLocation { get; set; }
        }

        /// <summary>
        /// Tracker for the hardware category. TrackHardwareConfig fills its data from
        /// UnityEngine.SystemInfo and sends one record.
        /// </summary>
        public class S8LogHardwareTracker : S8LogTracker
        {
            public const string CAT_HARDWARE = "com.belsavel.prod.hardware";

            public S8LogHardwareTracker() : base()
            {

            }
            public override Type TrackDataClass {
                get {
                    return typeof(S8LogHardwareTrackData);
                }
            }
            /// <summary>
            /// Lazily built schema cache. After the first read, the same list instance is returned
            /// each time, so a caller that changes the list also changes the schema for later
            /// reads.
            /// </summary>
            private List<string> _schemaArray;
            public override List<string> SchemaKeyArray {
                get {
                    if (_schemaArray != null)
                    {
                        return _schemaArray;
                    }

                    _schemaArray = new List<string>()
                    {
                        "DeviceModel",
                        "ProcessorType",
                        "ProcessorCount",
                        "ProcessorFrequency",
                        "MemorySize", //Device Hardware Spec
                        "GraphicsDeviceVendor",
                        "GraphicsDeviceName",
                        "GraphicsMemorySize", //GPU Hardware Spec
                        "InstallLocation"
                    };

                    return _schemaArray;
                }
            }

            public override bool UseExtendedTrackId {
                get {
                    return true;
                }
            }

            /// <summary>
            /// Uses a safe cast, so a null or wrong-typed argument produces an empty list rather
            /// than an exception. The nine entries follow the key order of SchemaKeyArray. Null
            /// strings become empty, and ints are rendered with ToString, which uses the current
            /// culture.
            /// </summary>
            public override List <string> ConstructArrayWithTrackData(S8LogTrackData trackingData)
            {
                var hardwareTrackData = (trackingData as S8LogHardwareTrackData);
                if (hardwareTrackData == null)
                {
                    return new List<string>();
                }

                // Position matters here: entry i is the value for SchemaKeyArray[i], so any added
                // field has to go into both lists at the same index.
                var protoParams = new List<string> () {
                    (hardwareTrackData.DeviceModel == null ? string.Empty : hardwareTrackData.DeviceModel),
                    (hardwareTrackData.ProcessorType == null ? string.Empty : hardwareTrackData.ProcessorType),
                    hardwareTrackData.ProcessorCount.ToString(),
                    hardwareTrackData.ProcessorFrequency.ToString(),
                    hardwareTrackData.MemorySize.ToString(),
                    (hardwareTrackData.GraphicsDeviceVendor == null ? string.Empty : hardwareTrackData.GraphicsDeviceVendor),
                    (hardwareTrackData.GraphicsDeviceName == null ? string.Empty : hardwareTrackData.GraphicsDeviceName),
                    hardwareTrackData.GraphicsMemorySize.ToString(),
                    hardwareTrackData.InstallLocation == null ? string.Empty : hardwareTrackData.InstallLocation
                };
                return protoParams;
            }

            /// <summary>
            /// Returns false only when the logger hands back no track data. Otherwise it fills
            /// every field and calls Send, which may still drop the record if the tracker is unset
            /// or info logging is off.
            /// </summary>
            public static bool TrackHardwareConfig()
            {
                // Obtains the track data for the hardware category from the S8Logger singleton. A
                // null result means nothing is filled or sent.
                var trackingData = Singleton<S8Logger>.Instance.GetTrackDataWithCategory<S8LogHardwareTrackData>(CAT_HARDWARE);
                if (trackingData == null)
                {
                    return false;
                }

                trackingData.DeviceModel = UnityEngine.SystemInfo.deviceModel;
                trackingData.ProcessorType = UnityEngine.SystemInfo.processorType;
                trackingData.ProcessorCount = UnityEngine.SystemInfo.processorCount;
                trackingData.ProcessorFrequency = UnityEngine.SystemInfo.processorFrequency;
                trackingData.MemorySize = UnityEngine.SystemInfo.systemMemorySize;
                trackingData.GraphicsDeviceVendor = UnityEngine.SystemInfo.graphicsDeviceVendor;
                trackingData.GraphicsDeviceName = UnityEngine.SystemInfo.graphicsDeviceName;
                trackingData.GraphicsMemorySize = UnityEngine.SystemInfo.graphicsMemorySize;

                // Keeps the data path only up to its second path segment: the search for '/'
                // starts at index 1, so a leading slash is skipped. For example,
                // "/Users/a/Game/Data" gives index 6 and "/Users", while "C:/Games/x" gives index
                // 2 and "C:". When no '/' follows index 0, the result is -1 and the whole path is
                // kept.
                var dataPath = UnityEngine.Application.dataPath;
                var firstSplitIndex = dataPath.IndexOf('/', 1);
                var installLocation = dataPath;
                if (firstSplitIndex > 0)
                {
                    installLocation = dataPath.Substring(0, firstSplitIndex);
                }
                trackingData.InstallLocation = installLocation;

                trackingData.Send();
                return true;
            }
        }

        /// <summary>
        /// One step of the purchase funnel. Fields without a setter call keep their defaults, and
        /// CurrencyType starts from the Cash currency type, so the first TrackFavorPurchase
        /// overload can leave it unset.
        /// </summary>
        public class S8LogIAPTrackData : S8LogTrackData
        {
            public S8LogIAPTrackData() : base()
            {
                // Sets the default currency name from CurrencyType.Cash. It is replaced only by
                // TrackPurchase or by a non-empty currency name in TrackFavorPurchase.
                CurrencyType = Belsavel.Currency.CurrencyType.Cash.ToString();
            }

            public string Channel { get; set; }
            public string ChannelContext { get; set; }
            public string ViewName { get; set; }
            public string Action { get; set; }
            public string Status { get; set; }
            public string ViewDetail { get; set; }
            public List<string> PackagesSurfaced { get; set; }
            public int ItemId { get; set; }
            public string PackageName { get; set; }
            public int CurrencyCost { get; set; }
            public string CurrencyType { get; set; }
            public string ErrorInfo{ get; set; }
            public bool IsFunnelStart { get; set; }
            public int TargetItemId { get; set; }
            public string Revenue { get; set; }
        }

        /// <summary>
        /// Sends purchase-funnel steps on the "com.belsavel.prod.iapv2" category. Channel and
        /// ChannelContext are kept on the tracker, so a value set by one record carries over to the
        /// records after it.
        /// </summary>
        public class S8LogIAPTracker : S8LogTracker
        {
            /// <summary>
            /// Unused in this class body, together with the two key constants below.
            /// </summary>
            private const string IAP_TRACKER_META_INFO = "S8IAPTrackerMetaInfo";

            private const string IAP_CHANNEL_KEY = "LastChannel";
            private const string IAP_CHANNEL_CONTEXT_KEY = "LastChannelContext";

            public S8LogIAPTracker() : base()
            {
                
            }

            /// <summary>
            /// Sticky channel state. ConstructArrayWithTrackData overwrites these only with
            /// non-null values from each record, and it sends these rather than the record's own
            /// fields.
            /// </summary>
            public string Channel { get; set; }
            public string ChannelContext { get; set; }

            /// <summary>
            /// Marks the record as a funnel start. The action defaults to "Viewed", and ItemId is
            /// set only when an item id is supplied.
            /// </summary>
            public static void TrackPageView(string viewName, string channelName = null, string action = null, int? itemId = null)
            {
                var trackingData = Singleton<S8Logger>.Instance.GetTrackDataWithCategory<S8LogIAPTrackData>("com.belsavel.prod.iapv2");
                if (trackingData == null)
                {
                    return;
                }

                trackingData.ViewName = viewName;
                trackingData.Action = action ?? "Viewed";
                trackingData.IsFunnelStart = true;
                // A null channel name becomes string.Empty instead of null. Because
                // ConstructArrayWithTrackData keeps any non-null value, a page view without a
                // channel clears the tracker's remembered channel.
                trackingData.Channel = channelName ?? string.Empty;
                if (itemId.HasValue)
                {
                    trackingData.ItemId = itemId.Value;
                }
                trackingData.Send();
            }

            /// <summary>
            /// Like TrackPageView, but the funnel-start flag comes from the caller.
            /// </summary>
            public static void TrackAction(string viewName, string action = null, bool isFunnelStart = false, string channelName = null, int? itemId = null)
            {
                var trackingData = Singleton<S8Logger>.Instance.GetTrackDataWithCategory<S8LogIAPTrackData>("com.belsavel.prod.iapv2");
                if (trackingData == null)
                {
                    return;
                }

                trackingData.ViewName = viewName;
                trackingData.Action = action ?? "Viewed";
                trackingData.IsFunnelStart = isFunnelStart;
                // A null channel name stays null here, so the tracker keeps the channel from an
                // earlier record. Contrast this with TrackPageView, which clears it.
                trackingData.Channel = channelName;

                if (itemId.HasValue)
                {
                    trackingData.ItemId = itemId.Value;
                }
                trackingData.Send();
            }

            /// <summary>
            /// Takes one currency amount from the cost, casts it to int, and takes its name, then
            /// delegates to the int overload.
            /// </summary>
            public static void TrackPurchase(string viewName, Belsavel.Currency.ICurrencyCost cost, bool success, int itemId = 0)
            {
                // GetSingularCurrencyAmount is called once for the amount and once for the name.
                var currencyCostAmount = (int)cost.GetSingularCurrencyAmount().Amount;
                var currencyCostType = cost.GetSingularCurrencyAmount().GetCurrencyName();
                TrackPurchase(viewName, currencyCostAmount, currencyCostType, success, itemId);
            }

            /// <summary>
            /// Sends a "BuyClicked" step with the given cost and currency. The status is "Success"
            /// or "Failed", and ItemId is always written, with 0 by default.
            /// </summary>
            public static void TrackPurchase(string viewName, int costAmount, string costCurrencyName, bool success, int itemId = 0)
            {
                var trackingData = Singleton<S8Logger>.Instance.GetTrackDataWithCategory<S8LogIAPTrackData>("com.belsavel.prod.iapv2");
                if (trackingData == null)
                {
                    return;
                }

                trackingData.ViewName = viewName;
                trackingData.Action = "BuyClicked";
                trackingData.IsFunnelStart = false;
                trackingData.CurrencyCost = costAmount;
                trackingData.CurrencyType = costCurrencyName;
                trackingData.Status = success ? "Success" : "Failed";
                trackingData.ItemId = itemId;
                trackingData.Send();
            }

            /// <summary>
            /// Purchase step for store packages. The action defaults to "BuyClicked" when
            /// actionName is null or empty. Status is written only when success has a value. The
            /// product id and surfaced package list go into PackageName and PackagesSurfaced.
            /// </summary>
            public static void TrackFavorPurchase(string viewName, string productId, List<string> surfacedPackages, int costAmount, string costCurrencyName = null, bool? success = null, int itemId = 0, string actionName = null, string errorMessage = null)
            {
                var trackingData = Singleton<S8Logger>.Instance.GetTrackDataWithCategory<S8LogIAPTrackData>("com.belsavel.prod.iapv2");
                if (trackingData == null)
                {
                    return;
                }

                trackingData.ViewName = viewName;
                if (string.IsNullOrEmpty(actionName))
                {
                    trackingData.Action = "BuyClicked";
                }
                else 
                {
                    trackingData.Action = actionName;
                }
                trackingData.IsFunnelStart = false;
                trackingData.CurrencyCost = costAmount;
                // A null or empty currency name keeps whatever CurrencyType already holds, by
                // default the Cash value set in the constructor.
                if (!string.IsNullOrEmpty(costCurrencyName))
                {
                    trackingData.CurrencyType = costCurrencyName;
                }
                // With success left null, Status and ErrorInfo are not written by this call.
                if (success.HasValue)
                {
                    trackingData.Status = success.Value ? "Success" : "Failed";
                    //Also track the error message if this purchase failed
                    if (!success.Value && !string.IsNullOrEmpty(errorMessage))
                    {
                        trackingData.ErrorInfo = errorMessage;
                    }
                }
                trackingData.PackageName = productId;
                // The list reference is stored as given. ConstructArrayWithTrackData joins it with
                // commas when the record is sent.
                trackingData.PackagesSurfaced = surfacedPackages;
                trackingData.ItemId = itemId;
                trackingData.Send();
            }

            public override Type TrackDataClass
            {
                get { return typeof(S8LogIAPTrackData); }
            }

            /// <summary>
            /// A new list is built on every read. Keys 11 and 14, CurrencyBalance and
            /// IsFunnelStart, are not copied from track-data properties;
            /// ConstructArrayWithTrackData computes them.
            /// </summary>
            public override List<string> SchemaKeyArray
            {
                get {
                    return new List<string> () {
                        "Channel",
                        "ChannelContext",
                        "ViewName",
                        "Action",
                        "Status",
                        "ViewDetail",
                        "PackagesSurfaced",
                        "ItemId",
                        "PackageName",
                        "CurrencyCost",
                        "CurrencyBalance",
                        "CurrencyType",
                        "ErrorInfo",
                        "IsFunnelStart",
                        "TargetItemId",
                        "Revenue"
                    };
                }
            }

            public override bool UseExtendedTrackId {
                get {
                    return true;
                }
            }

            /// <summary>
            /// Uses a hard cast, so data of another type throws InvalidCastException. It updates
            /// the sticky Channel and ChannelContext, then emits sixteen strings in SchemaKeyArray
            /// order. For example, an IsFunnelStart of true becomes "1", and PackagesSurfaced
            /// ["a","b"] becomes "a,b".
            /// </summary>
            public override List<string> ConstructArrayWithTrackData(S8LogTrackData trackingData)
            {
                var iapTrackData = (S8LogIAPTrackData)trackingData;
                // Only non-null values replace the stored ones. An empty string does count as a
                // value, so it clears the channel.
                if (iapTrackData.Channel != null)
                {
                    this.Channel = iapTrackData.Channel;
                }
                if (iapTrackData.ChannelContext != null)
                {
                    this.ChannelContext = iapTrackData.ChannelContext;
                }

                var funnelStart = iapTrackData.IsFunnelStart ? "1" : "0";

                // A null list stays null here and is written as an empty string further down. An
                // empty list joins to an empty string.
                var packagesSurfacedString = (string)null;
                if (iapTrackData.PackagesSurfaced != null)
                {
                    packagesSurfacedString = string.Join(",", iapTrackData.PackagesSurfaced.ToArray());
                }

                // When no record has supplied a channel yet, the channel is sent empty and a Unity
                // debug log line notes the gap.
                var channelName = this.Channel;
                if (channelName == null)
                {
                    channelName = string.Empty;
                    UnityEngine.Debug.Log ("Channel was not set. A funnel is missing!");
                }

                // The CurrencyBalance slot reads the live cash amount from the currency manager at
                // send time. It is empty when user info is not available. Revenue is passed
                // through without a null check.
                var protoParams = new List<string> () {
                    channelName,
                    (ChannelContext == null ? string.Empty : ChannelContext),
                    (iapTrackData.ViewName == null ? string.Empty : iapTrackData.ViewName),
                    (iapTrackData.Action == null ? string.Empty : iapTrackData.Action),
                    (iapTrackData.Status == null ? string.Empty : iapTrackData.Status),
                    (iapTrackData.ViewDetail == null ? string.Empty : iapTrackData.ViewDetail),
                    (packagesSurfacedString == null ? string.Empty : packagesSurfacedString),
                    iapTrackData.ItemId.ToString(),
                    (iapTrackData.PackageName == null ? string.Empty : iapTrackData.PackageName),
                    iapTrackData.CurrencyCost.ToString(),
                    (!Belsavel.Core.UserInfo.IsAvailable() ?
                     string.Empty :
                     Belsavel.Currency.LegacyCurrencyManagerFactory.GetCurrencyManager().CurrencyAmount(Belsavel.Currency.CurrencyType.Cash).ToString()),
                    iapTrackData.CurrencyType,
                    (iapTrackData.ErrorInfo == null ? string.Empty : iapTrackData.ErrorInfo),
                    funnelStart,
                    iapTrackData.TargetItemId.ToString(),
                    iapTrackData.Revenue
                };

                return protoParams;
            }
        }

        /// <summary>
        /// Two string fields, sent as Channel and Orientation.
        /// </summary>
        public class S8LogOrientationTrackData : S8LogTrackData
        {
            public S8LogOrientationTrackData() : base()
            {

            }

            public string Channel { get; set; }
            public string Orientation { get; set; }
        }

        /// <summary>
        /// Tracker for the orientation category. Its static helpers label a record "Initial" or
        /// "Change" and attach the current orientation.
        /// </summary>
        public class S8LogOrientationTracker : S8LogTracker
        {
            public const string CAT_ORIENTATION = "com.belsavel.prod.orientation";
            public S8LogOrientationTracker() : base()
            {

            }

            public override Type TrackDataClass {
                get {
                    return typeof(S8LogOrientationTrackData);
                }
            }

            /// <summary>
            /// Cached on first read in the same way as the hardware schema, so later reads share
            /// one list.
            /// </summary>
            private List<string> _schemaArray;
            public override List<string> SchemaKeyArray {
                get {
                    if (_schemaArray != null)
                    {
                        return _schemaArray;
                    }
                    
                    _schemaArray = new List<string>()
                    {
                        "Channel",
                        "Orientation"
                    };
                    
                    return _schemaArray;
                }
            }

            public override bool UseExtendedTrackId {
                get {
                    return true;
                }
            }

            /// <summary>
            /// Casts the data to S8LogOrientationTrackData; data of another type throws
            /// InvalidCastException. Null fields become empty strings, and the two values follow
            /// the schema's order.
            /// </summary>
            public override List <string> ConstructArrayWithTrackData(S8LogTrackData trackingData)
            {
                var protoParams = new List<string> () {
                    ((S8LogOrientationTrackData)trackingData).Channel == null ? string.Empty : ((S8LogOrientationTrackData)trackingData).Channel,
                    ((S8LogOrientationTrackData)trackingData).Orientation == null ? string.Empty : ((S8LogOrientationTrackData)trackingData).Orientation
                };
                return protoParams;
            }

            /// <summary>
            /// Returns "P" when DeviceUtils reports portrait game orientation and "L" otherwise.
            /// </summary>
            public static string GetCurrentOrientation()
            {
                var currOrientation = Belsavel.Core.DeviceUtils.IsGamePortraitOrientation() ? "P" : "L";
                return currOrientation;
            }

            public static void LogInitialOrientation()
            {
                LogOrientation ("Initial", GetCurrentOrientation());
            }

            public static void LogOrientationChange()
            {
                LogOrientation ("Change", GetCurrentOrientation());
            }

            /// <summary>
            /// Fetches orientation track data from the logger, sets both fields and sends. A null
            /// from the logger makes it return without sending.
            /// </summary>
            public static void LogOrientation(string channel, string orientation)
            {
                var trackingData = Singleton<S8Logger>.Instance.GetTrackDataWithCategory<S8LogOrientationTrackData>(CAT_ORIENTATION);
                if (trackingData == null)
                {
                    return;
                }
                trackingData.Channel = channel;
                trackingData.Orientation = orientation;
                trackingData.Send();
            }
        }

        /// <summary>
        /// Base class for every record. A record only reaches the log through the tracker assigned
        /// to it.
        /// </summary>
        public abstract class S8LogTrackData
        {
            protected S8LogTrackData()
            {
            }

            /// <summary>
            /// Assigned by CreateTrackData. While it is null, Send does nothing.
            /// </summary>
            public S8LogTracker Tracker { set; get; }

            /// <summary>
            /// Delegates to the tracker. Filtering on the enabled flag and the conversion to
            /// strings happen in LogWithTrackData.
            /// </summary>
            public void Send()
            {
                if (this.Tracker != null)
                {
                    this.Tracker.LogWithTrackData(this);
                }
            }
        }

        /// <summary>
        /// Base for all trackers. A subclass names its data type, schema keys and extended-id flag,
        /// and maps its data to strings in schema order.
        /// </summary>
        public abstract class S8LogTracker
        {
            /// <summary>
            /// Public and set from outside this class. While it is null, IsTrackingEnabled returns
            /// false and SendLog returns early.
            /// </summary>
            public Category category;

            public abstract List<string> SchemaKeyArray { get; }
            public abstract bool UseExtendedTrackId { get; }
            public abstract Type TrackDataClass { get; }

            protected S8LogTracker() 
            {
                
            }

            public abstract List<string> ConstructArrayWithTrackData(S8LogTrackData trackData);

            /// <summary>
            /// Creates an instance of TrackDataClass, not of T, and binds it to this tracker. T
            /// must be that class or one of its bases, or the cast throws InvalidCastException.
            /// </summary>
            public T CreateTrackData<T>() where T : S8LogTrackData
            {
                var trackData = (T)Activator.CreateInstance(TrackDataClass);
                trackData.Tracker = this;
                return trackData;
            }

            /// <summary>
            /// Requires both a category and native info logging being enabled. A missing library
            /// reads as disabled.
            /// </summary>
            protected bool IsTrackingEnabled()
            {
                if (category == null)
                {
                    return false;
                }

                return (category.IsInfoEnabled);
            }

            /// <summary>
            /// Builds a native message from the strings plus the category's current schema MD5 and
            /// extended-info flag, sends it, then gives it back through DeleteMessage.
            /// </summary>
            protected void SendLog(List<string> logs)
            {
                if (category == null)
                {
                    return;
                }

                // The schema MD5 and extended-info flag are read from the native side on every
                // call here.
                var logMessage = Singleton<S8Logger>.Instance.GetLogMessage(logs, this.category.SchemaMd5, this.category.UsesExtendedInfo);

                this.category.SendInfo(logMessage);
                // Deletion comes after SendInfo, so the message is still valid while it is being
                // sent.
                Singleton<S8Logger>.Instance.DeleteMessage(logMessage);
            }

            /// <summary>
            /// Checks whether tracking is enabled before building the strings, so subclass
            /// conversion code runs only for records that will actually be sent.
            /// </summary>
            public void LogWithTrackData(S8LogTrackData trackingObject)
            {
                if (!IsTrackingEnabled())
                {
                    return;
                }

                var logs = ConstructArrayWithTrackData(trackingObject);
                SendLog(logs);
            }
        }

        /// <summary>
        /// Tutorial progress record: two integer ids and an action name.
        /// </summary>
        public class S8LogTutorialTrackData : S8LogTrackData
        {
            public S8LogTutorialTrackData() : base()
            {
                
            }

            public int TutorialId { get; set; }
            public int StepId { get; set; }
            public string Action { get; set; }
        }

        /// <summary>
        /// Tracker for the tutorial category. Unlike the other trackers, it has no static helper
        /// that sends a record.
        /// </summary>
        public class S8LogTutorialTracker : S8LogTracker
        {
            public const string CAT_TUTORIAL = "com.belsavel.prod.tutorial";
            public S8LogTutorialTracker() : base()
            {
                
            }

            public override Type TrackDataClass {
                get {
                    return typeof(S8LogTutorialTrackData);
                }
            }
            /// <summary>
            /// A new three-key list is returned on each read, with no caching.
            /// </summary>
            public override List<string> SchemaKeyArray {
                get {
                    return new List<string>()
                    {
                        "TutorialId",
                        "StepId",
                        "Action"
                    };
                }
            }

            public override bool UseExtendedTrackId {
                get {
                    return true;
                }
            }

            /// <summary>
            /// Casts the data to S8LogTutorialTrackData; data of another type throws
            /// InvalidCastException. Both ids are rendered with ToString, and a null Action becomes
            /// an empty string.
            /// </summary>
            public override List <string> ConstructArrayWithTrackData(S8LogTrackData trackingData)
            {
                var protoParams = new List<string> () {
                    ((S8LogTutorialTrackData)trackingData).TutorialId.ToString(),
                    ((S8LogTutorialTrackData)trackingData).StepId.ToString(),
                    ((S8LogTutorialTrackData)trackingData).Action == null ? string.Empty : ((S8LogTutorialTrackData)trackingData).Action,
                };
                return protoParams;
            }
        }
    }
}
