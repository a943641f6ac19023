/*
 * Sets up protobuf deserialization once per process. Initialize installs an S8ProtobufTypeModel
 * and subscribes to that model's dynamic type formatting event, so type names written into
 * messages are mapped back to types. Awake passes its serialized flag in, and the static
 * _isInitialized guard makes every later call return at once. The handler and
 * GetAssemblyForMessageType share two lazily cached assembly fields.
 */
using System.Reflection;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using UnityEngine;
using ProtoBuf.Meta;

namespace Belsavel.Core.Initialization
{
public class ProtobufInit : MonoBehaviour
{
    private static Assembly _appMessageAssembly = null;
    private static Assembly _sharedMessageAssembly = null;

    [SerializeField]
    bool _isLevelEditor = false;

    static bool _isInitialized;

    private void Awake()
    {
        Initialize(_isLevelEditor);
    }

    public static void Initialize(bool isLevelEditor = false)
    {
        if (_isInitialized)
            return;

        _isInitialized = true;

        isLevelEditor = false;
        ProtobufMessage.SetRuntimeTypeModel(new S8ProtobufTypeModel());
        // This subscribes on the model that was just set, so the handler applies to that model.
        ProtobufMessage.Model.DynamicTypeFormatting += HandleDynamicTypeFormatting;
    }

    private static void HandleDynamicTypeFormatting(object sender, TypeFormatEventArgs args)
    {
        if (args.Type != null)
        {
            // Type already set, don't do anything
            return;
        }

        // Names containing "Belsavel.Game" resolve against the app message assembly; every other
        // name resolves against the shared one.
        Assembly messageAssembly = GetAssemblyForMessageType(args.FormattedName);
        if(args.Type == null && !string.IsNullOrEmpty(args.FormattedName))
        {
            // Only the text before the first comma is kept, so "Belsavel.Game.Foo, SomeAssembly"
            // becomes "Belsavel.Game.Foo" and is looked up in the chosen assembly. A name that has
            // no match leaves args.Type null.
            string typeName = args.FormattedName.Split(new char[]{','}).GetFirst();
            args.Type = messageAssembly.GetType(typeName);
        }
    }

    // Default TypeFormatting handler, Resolve types in the DLL where the function is being called
    private static void HandleDefaultDynamicTypeFormatting(object sender, TypeFormatEventArgs args)
    {
        if (args.Type == null && !string.IsNullOrEmpty(args.FormattedName))
        {
            string typeName = args.FormattedName.Split(new char[] { ',' }).GetFirst();
            args.Type = Assembly.GetExecutingAssembly().GetType(typeName);
        }
    }

    /// <summary>
    /// The check is a plain substring test, so "Belsavel.GameX.Foo" is also sent to the app
    /// assembly.
    /// </summary>
    public static Assembly GetAssemblyForMessageType(string messageType)
    {
        if (messageType.Contains("Belsavel.Game"))
        {
            return GetAppMessageAssembly();
        }
        else
        {
            return GetSharedMessageAssembly();
        }
    }

    private static Assembly GetSharedMessageAssembly()
    {
        if (_sharedMessageAssembly == null)
        {
            _sharedMessageAssembly = Assembly.GetAssembly(typeof(SelfDescribingProtobufMessage));
        }

        return _sharedMessageAssembly;
    }

    private static Assembly GetAppMessageAssembly()
    {
        if (_appMessageAssembly == null)
        {
            _appMessageAssembly = Assembly.GetAssembly(typeof(Belsavel.Game.AppConstantsMessage));
        }

        return _appMessageAssembly;
    }
}
}
