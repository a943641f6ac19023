/*
 * Builds the list of rewards for one collection reward entry from a server message. Currency
 * rewards are used when the message carries a currency group. Otherwise the message's power-up
 * count becomes that many single power-ups, each picked from a hash of room, sequence number,
 * index and user id. The picks are written back into the message, so MakeRewardMessage returns a
 * copy that includes them.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game.PowerUps;
using Belsavel.Game.Rewards;
using Belsavel.Rewards;
using System.Collections.Generic;

namespace Belsavel.Game.Collectibles
{

    public class CollectionReward : ICollectionReward
    {
        private CollectionRewardMessage _message;
        private int _baseHash;

        public CollectionReward(CollectionRewardMessage message)
        {
            _message = message;
            // The user id seeds every hash, so the same user gets the same power-ups for the same
            // entry; UserInfo must be available before construction.
            _baseHash = UserInfo.Instance.Id;

            SetupRewards();
        }

        public int RoomId
        {
            get
            {
                return _message.roomId;
            }
        }

        public int SequenceNumber
        {
            get
            {
                return _message.rewardSequenceNumber;
            }
        }

        public bool IsDailyReward
        {
            get
            {
                return _message.isDailyReward;
            }
        }

        public List<IReward> Rewards { get; private set; }

        private void SetupRewards()
        {
            Rewards = new List<IReward>();

            if (_message.currencyRewardAmountGroup != null)
            {
                Rewards = CurrencyRewardFactory.MakeCurrencyRewards(_message.currencyRewardAmountGroup);
            }
            else
            {
                List<IPowerUp> powerUps = PowerUpManager.Instance.GetPowerUpList();

                List<PowerUpQuantityMessage> powerUpMessages = new List<PowerUpQuantityMessage>();

                for (int i = 0; i < _message.rewardedPowerUpAmount; ++i)
                {
                    int hash = ComputeHash(i);
                    IPowerUp powerUp = powerUps.Random(hash);
                    IReward reward = new PowerUpReward(powerUp.PowerUpId, 1);
                    powerUpMessages.Add(new PowerUpQuantityMessage(powerUp.PowerUpId, 1));
                    Rewards.Add(reward);
                }

                _message.rewardedPowerUpQuantities = powerUpMessages.ToArray();
            }
        }

        private int ComputeHash(int powerUpNum)
        {
            // For room 7, sequence 2 and the first power-up, the hashed string is 7:2:0.
            string hashdata = string.Format("{0}:{1}:{2}", RoomId, SequenceNumber, powerUpNum);
            return MathUtils.ComputeHash(hashdata, _baseHash);
        }

        public CollectionRewardMessage MakeRewardMessage()
        {
            return _message.Clone();
        }

    }
}
