/*
 * Daily bonus callbacks for when the notice message is set and when the bonus is collected from
 * its view controller, plus formatting of a day number as text.
 */
namespace Belsavel.DailyBonus {
	using Belsavel.DisplayNotice;
	using Belsavel.DisplayNotice.UI;

    public interface IDailyBonusHandler {

        void OnDailyBonusNoticeSet(DailyBonusNoticeMessage notice);

        void OnDailyBonusCollected(DailyBonusNoticeViewController controller);

        string DayNumberString(int dayNumber);
    }
}
