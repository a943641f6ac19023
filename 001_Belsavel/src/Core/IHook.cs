/*
 * Computes a property value for a target, starting from a base value.
 */
namespace Belsavel.Core {

public interface IHook<TObject, TProperty> {
	TProperty GetValue (TObject target, TProperty baseValue);
}

}
