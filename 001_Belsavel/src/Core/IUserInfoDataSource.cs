/*
 * Supplies a user's id, MobId, level and payer flag.
 */
namespace Belsavel.Core {
public interface IUserInfoDataSource {
	int Id { get; }
	string MobId { get; }
	int Level { get; }
	bool IsPayer { get; }
}
}
