/*
 * Collects a tournament name from an input field and forwards Facebook and submit taps to its
 * delegate. When a submitted name is rejected, it shows the delegate's error text. While enabled,
 * it filters typed characters and drives an animator flag from the on-screen keyboard on every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game.Tournament
{
  public class TournamentEnterNameView : MonoBehaviour, IConfigurable<ITournamentEnterNameViewDelegate>
  {
    private const string kEditTextBool = "EditingText";
    
    [SerializeField] private InputField _inputField;
    [SerializeField] private Animator _animator;
    [SerializeField] private GameObject _invalidNameContainer;
    [SerializeField] private FontController _invalidNameMessageLabel;

    private ITournamentEnterNameViewDelegate _delegate;

    private void OnEnable()
    {
      _inputField.onValidateInput += ValidateInput;
      // Registered here and removed in OnDisable, so the per-frame callback stops with the view.
      UnityLifecycleHelper.RegisterForUpdate(HandleUpdate);
    }

    private void OnDisable()
    {
      _inputField.onValidateInput -= ValidateInput;
      UnityLifecycleHelper.UnregisterForUpdate(HandleUpdate);
    }

    private void HandleUpdate()
    {
      _animator.SetBool(kEditTextBool, TouchScreenKeyboard.visible);
    }

    public void Configure(ITournamentEnterNameViewDelegate data)
    {
      _delegate = data;
      // Clears any error left from an earlier configuration.
      _invalidNameContainer.SetActive(false);
    }

    public void OnFacebookTapped()
    {
      _delegate.HandleFacebookTapped();
    }

    public void OnSubmitName()
    {
      _delegate.HandleSubmitName(_inputField.text, ShowBadName);
    }

    private void ShowBadName(string errorMessage)
    {
      _invalidNameContainer.SetActive(true);
      _invalidNameMessageLabel.text = errorMessage;
    }

    private char ValidateInput(string text, int charIndex, char addedChar)
    {
      // Surrogate halves are rejected by returning '\0', which Unity's InputField treats as no
      // character. Characters outside the Basic Multilingual Plane, such as many emoji, therefore
      // never reach the name.
      if (char.IsSurrogate(addedChar))
      {
        return '\0';
      }

      return addedChar;
    }
  }
}
