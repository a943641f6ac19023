/*
 * Builds an on-demand snapshot of scene rendering load: object counts, visible renderers, distinct
 * materials and shaders, and visible vertices. There is no sampling loop. Enabling tracking only
 * allows FlushData to build a message, and while tracking is disabled FlushData returns null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.PerformanceTracking.ChangeEvents;

namespace Belsavel.PerformanceTracking
{
  public class PerformanceDiagnosticsServerTracker : MonoBehaviour
  {
    public PerformanceDiagnosticsServerTracker ()
    {
    }

    public bool IsTrackingEnabled { get; private set; }
    
    /// <summary>
    /// The enabled flag alone decides this, so a flush is always possible while enabled.
    /// </summary>
    public bool HasData ()
    {
      return IsTrackingEnabled;
    }
    
    protected void StopTracking ()
    {
      IsTrackingEnabled = false;
    }
    
    protected void StartTracking ()
    {
      if (IsTrackingEnabled) {
        StopTracking();
      }
      
      IsTrackingEnabled = true;
    }
    
    public void SetEnableTracking (bool enabled)
    {
      if (IsTrackingEnabled != enabled) {
        if (enabled) {
          StartTracking();
        } else {
          StopTracking();
        }
      }
    }

    public PerformanceDiagnosticsMessage FlushData ()
    {
      if (!HasData ()) {
        return null;
      }
      PerformanceDiagnosticsMessage message = new PerformanceDiagnosticsMessage ();
      
      // FindObjectsOfTypeAll also counts inactive and non-scene objects such as loaded assets.
      // FindObjectsOfType below counts only active scene objects.
      UnityEngine.Object[] assets = Resources.FindObjectsOfTypeAll (typeof(GameObject));
      message.gameObjects = assets.Length;
      UnityEngine.Object[] sceneObjects = UnityEngine.Object.FindObjectsOfType (typeof(GameObject));
      message.activeGameObjects = sceneObjects.Length;
      
      HashSet<Material> uniqueMaterials = new HashSet<Material>();
      HashSet<Shader> uniqueShaders = new HashSet<Shader>();
      
      message.visibleRenderers = 0;
      // isVisible is true when any camera renders the renderer, including the scene view in the
      // editor.
      Renderer[] renderers = UnityEngine.Object.FindObjectsOfType (typeof(Renderer)) as Renderer[];
      for (int i = 0; i < renderers.Length; i++) {
        if (renderers [i].isVisible) {
          message.visibleRenderers++;
          
          // HashSet accepts null, so renderers with no shared material add one entry to the
          // material count, while the shader step skips them.
          uniqueMaterials.Add (renderers [i].sharedMaterial);
          if (renderers [i].sharedMaterial != null) {
            uniqueShaders.Add (renderers [i].sharedMaterial.shader);
          }
        }
      }
      message.visibleMaterials = uniqueMaterials.Count;
      message.visibleShaders = uniqueShaders.Count;
      
      // Visible vertices can overestimate if the mesh renderer culling is turned off.
      message.visibleVertices = 0;
      MeshFilter[] meshFilters = UnityEngine.Object.FindObjectsOfType (typeof(MeshFilter)) as MeshFilter[];
      for (int i = 0; i < meshFilters.Length; i++) {
        // Vertices are added once per visible filter, so a mesh shared by three visible objects
        // adds its vertex count three times.
        Renderer renderer = meshFilters [i].GetComponent<Renderer>();
        if (renderer == null || !renderer.isVisible) {
          continue;
        }
        
        // Reading sharedMesh avoids instantiating a per-object copy of shared meshes.
        Mesh sharedMesh = meshFilters [i].sharedMesh;
        if (sharedMesh != null) {
          message.visibleVertices += sharedMesh.vertexCount;
        }
      }

      return message;
    }     
  }
}
