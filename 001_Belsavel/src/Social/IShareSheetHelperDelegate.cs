/*
 * Supplies the text a share sheet needs: subject lines for mail and SMS, and message bodies for
 * Facebook, Twitter, SMS and mail, all read-only.
 */
using Belsavel.Core.API;

namespace Belsavel.Social
{
    public interface IShareSheetHelperDelegate {
        string MailSubject {
            get;
        }

        string SmsSubject {
            get;
        }

        string FacebookMessage {
            get;
        }

        string TwitterMessage {
            get;
        }

        string SmsMessage {
            get;
        }

        string MailMessage {
            get;
        }
    }
}
