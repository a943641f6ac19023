/*
 * An object that carries an integer weight.
 */
namespace Belsavel.Core {

public interface IWeightedObject {
	int Weight { get; }
}

}
