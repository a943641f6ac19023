/*
 * Declares a manager that keeps spotlight objects added and removed by callers, exposes their
 * current count and a spotlight view controller, and returns an updated spotlight texture. Each
 * spotlight object is switched on or off for a given layer and UI canvas.
 */
using Belsavel.Core;
using Belsavel.UI.Spotlight;


using UnityEngine;

namespace Belsavel.Spotlight
{
    #region ISpotlightManager

    public interface ISpotlightManager
    {
        Belsavel.UI.Spotlight.ISpotlightViewController SpotlightViewController { get; }

        int CurrentSpotlightCount { get; }

        void AddSpotlight( ISpotlightObject spotlight );
        void RemoveSpotlight( ISpotlightObject spotlight );
        Texture GetAndUpdateSpotlightTexture();
    }

    #endregion
}

namespace Belsavel.Spotlight
{
    #region ISpotlightObject

    public interface ISpotlightObject
    {
        void EnableSpotlight(int layer, Canvas uiCanvas);
        void DisableSpotlight(int layer, Canvas uiCanvas);
    }

    #endregion
}
