/*
 * Feeds the HUD view its lock state and label and keeps them current. The unlock level is the
 * lower MinLevel of the Slots and Scratcher managers, looked up from the factory on every read.
 * The view is reconfigured whenever the user's level changes. Present must be paired with Dismiss,
 * which drops the view and unsubscribes.
 */
using System;
using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.Game
{
    public class MysteryBoxHUDViewController : IMysteryBoxHUDViewDataSource
    {
        MysteryBoxHUDView _view;
        
        public bool IsLocked
        { 
            get 
            {
                // Example: minimum levels of 5 and 8 give an unlock level of 5, so a level 4 user
                // sees the box as locked.
                var userLevel = GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance.UserInfo.level;
                return userLevel < MinLevel;
            }
        }
    
        public string LockedLabel
        {
            get
            {                
                // MinLevel is passed as the argument for the localized template.
                var template = GameContextModel<AppStringsMessage, AppStrings>.Instance.StringForKey("MYSTERY_BOX_HUD:LOCKED_LABEL", MinLevel);
                return template;
            }
        }
        
        private int MinLevel
        {
            get
            {
                var slotsManager = Game.MysteryBox.MysteryBoxManagerFactory.GetManager(Game.MysteryBox.MysteryBoxType.Slots);
                var scratchManager = Game.MysteryBox.MysteryBoxManagerFactory.GetManager(Game.MysteryBox.MysteryBoxType.Scratcher);
                return Math.Min(slotsManager.MinLevel, scratchManager.MinLevel);
            }       
        }
        
        public void Present(MysteryBoxHUDView view)
        {
            ShowView(view);            
        }
        
        private void ShowView(MysteryBoxHUDView view)
        {
            _view = view;   
            Refresh();
            
            UserInfo.OnUserInfoChanged += HandleUserInfoChanged;
        }
        
        public void Refresh()
        {
            // After Dismiss the view is null, so refreshing does nothing.
            if(_view != null)
            {
                _view.Configure(this);
            }
        }
    
        public void Dismiss()
        {
            _view = null;
            UserInfo.OnUserInfoChanged -= HandleUserInfoChanged;
        }
        
        private void HandleUserInfoChanged(UserInfo.UserInfoKeyType updatedKey)
        {
            if(updatedKey == UserInfo.UserInfoKeyType.Level)
            {
                Refresh();
            }
        }
    }
}
