/*
 * A seedable source of random integers and floats within a range.
 */
namespace Belsavel.Core {
public interface IRandomProvider {
	void SetSeed (int seed);
	int GetRandomIntegerInRange (int min, int max);
	float GetRandomFloatInRange (float min, float max);
}

}
