/*
 * Protobuf message of the bounds for cards per page, whether the setting shows, and its label key.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public class CardsShownPerPageSettingsMessage : ProtobufMessage
	{
		public int cardsShownPerPageMin;
		public int cardsShownPerPageMax;
		public bool shouldShowCardsPerPageSetting;
		public string cardsShownPerPageLabelTextKey;
	}
}
