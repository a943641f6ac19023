/*
 * Supplies a base hash string and an integer random seed.
 */
namespace Belsavel.Core {
public interface IHashProvider {
	string BaseHash { get; }
	int RandomSeed { get; }
}

}
