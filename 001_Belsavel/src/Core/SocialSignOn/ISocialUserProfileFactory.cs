/*
 * Builds social profiles from a protobuf message, for the current user, for the current user as a
 * guest, or as an empty profile.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.SocialSignOn {
public interface ISocialUserProfileFactory {
	ISocialUserProfile GetSocialUserProfileFromMessage (ProtobufMessage message);
	ISocialUserProfile GetCurrentProfile();
	ISocialUserProfile GetCurrentProfileAsGuest();
	ISocialUserProfile GetEmptyUserProfile();
}

}
