/*
 * Holds a static RegisterHooks method whose body does no work.
 */
using UnityEngine;
using Belsavel.Core.API;

namespace Belsavel.Core
{
public class SharedHooks
{
    public static void RegisterHooks()
    {
    }
}
}
