using System;
using System.Linq;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.Bingo
{
  // Wrapper for passing information from a card controller to another object
  public struct BingoTileViewConfig
  {
    // UI Goo
    public IBingoTileViewDataSource DataSource { get; set; }
    public IBingoTileViewDelegate Delegate { get; set; }
  }

  // Class that handles number and minigame tiles
  public class BingoTileView : MonoBehaviour, IDisposable, IConfigurable<BingoTileViewConfig>
  {
    // Inspector fields
    [SerializeField]
    private WorldSpaceFontController _numberBefore;
    [SerializeField]
    private WorldSpaceFontController _numberAfter;

    [SerializeField]
    private GameObject _daubImage;

    [SerializeField]
    private GameObject _specialTile;

    [SerializeField]
    private GameObject _particleEffectsContainer;

    [SerializeField]
    private GameObject _hintEffect;

    IBingoTileViewDataSource _dataSource;
    IBingoTileViewDelegate _delegate;

    // IConfigurable

    public void Configure(BingoTileViewConfig config)
    {
      _dataSource = config.DataSource;
      _delegate = config.Delegate;

      // Refresh the view in case regenerated cards re-use views.  This ensures that any
      // re-generated cards will get the correct tile contents.
      Refresh();
      ConfigureSpecialTiles();
    }

    // Setup
    public void Refresh()
    {
      if (_hintEffect != null) {
        _hintEffect.SetActive(_dataSource.ShouldShowHints);
      }
      // A hidden number hides both the before-daub and after-daub labels, regardless of daub
      // state.
      if (_dataSource.IsNumberVisible == false) {
        _numberBefore.gameObject.SetActive(false);
        _numberAfter.gameObject.SetActive(false);
      }
      else {
        _numberBefore.gameObject.SetActive(_dataSource.IsDaubed == false);
        _numberAfter.gameObject.SetActive(_dataSource.IsDaubed);

        _numberBefore.text = _dataSource.NumberText;
        _numberAfter.text = _dataSource.NumberText;
      }

      RefreshDaubTile();
    }

    private void RefreshDaubTile()
    {
      if (!_dataSource.IsDaubed) {
        _daubImage.SetActive(false);
        return;
      }
      else {
        _daubImage.SetActive(true);
        SpriteRenderer renderer = _daubImage.GetComponent<SpriteRenderer>();
        string loadedSpriteName = _dataSource.DaubImage;
        // The sprite is reloaded only when the name changed, so repeated refreshes do not restart
        // an async load.
        if (renderer.sprite == null || !loadedSpriteName.Equals(renderer.sprite.name)) {
          renderer.AsyncLoadSprite(loadedSpriteName);
        }
      }
    }

    private void ConfigureSpecialTiles()
    {
      // Don't update special tiles when daubbed
      if (!_dataSource.ShouldShowSpecialTiles) {
        return;
      }

      // Return if no special tiles
      if (_dataSource.SpecialTiles.Count == 0) {
        return;
      }

      // Show them in reverse order in case there is an conflicting one (for instance pocket will draw on top of minigames)
      for (int i = _dataSource.SpecialTiles.Count - 1; i >= 0; --i) {
        // Passing false redraws the tile art without replaying the activation effect on
        // reconfigure.
        HandleSpecialTileActivated(_dataSource.SpecialTiles[i], false);
      }
    }

    public void Dispose()
    {
      _specialTile.DestroyAllChildren();
      _particleEffectsContainer.DestroyAllChildren();
    }

    // Forwards a tile click to the delegate
    public void HandleClick()
    {
      _delegate.HandleTileClicked();
    }

    // Handle bingo tile events from IBingoTile delegate
    public void CorrectlyDaubTile()
    {
      CreateEffect(_dataSource.ValidDaubParticleName);
      Refresh();
    }

    public void IncorrectlyDaubTile()
    {
      CreateEffect(_dataSource.InvalidDaubParticleName);
      Refresh();
    }

    public void InvalidDaubPrevented()
    {
      CreateEffect(_dataSource.InvalidDaubPreventedParticleName);
    }

    public void UndaubTile()
    {
      CreateEffect(_dataSource.UndaubParticleName);
      Refresh();
    }

    public void HandleSpecialTileActivated(ISpecialBingoTileData specialBingoTileData, bool showActivationPrefab = true)
    {
      if (showActivationPrefab && !string.IsNullOrEmpty(specialBingoTileData.ActivatedPrefabName)) {
        CreateEffect(specialBingoTileData.ActivatedPrefabName);
      }

      if (!string.IsNullOrEmpty(specialBingoTileData.TilePrefabName)) {
        // Only one special tile prefab is shown at a time; each new one replaces the last.
        _specialTile.DestroyAllChildren();
        PrefabLoader.InstantiateOnObject(_specialTile, specialBingoTileData.TilePrefabName);
      }

      Refresh();
    }

    public void HandleSpecialTileCollected(ISpecialBingoTileData specialBingoTileData)
    {
      _specialTile.DestroyAllChildren();

      // Without a collected prefab, the tile art is still removed but Refresh is skipped.
      if (string.IsNullOrEmpty(specialBingoTileData.CollectedPrefabName)) {
        return;
      }

      CreateEffect(specialBingoTileData.CollectedPrefabName);
      Refresh();
    }

    // Create particle effect using instantiate as child/parent transform for local transforms
    public void CreateEffect(string prefabName)
    {
      if (String.IsNullOrEmpty(prefabName)) {
        return;
      }

      // Effects are skipped entirely when the particle criterion is not met.
      if (!ParticleManager.ShouldCreateParticlesCriteria.IsCriterionMet()) {
        return;
      }

      PrefabLoader.InstantiateOnObject(
        _particleEffectsContainer,
        prefabName,
        g =>
        {
          // Create effect at tile
          g.transform.position = this.transform.position;
        }
      );
    }
  }
}
