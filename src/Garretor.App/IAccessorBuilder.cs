/*
 * Declares an interface with no members, used only as a type.
 */
namespace Garretor.App;

public interface IAccessorBuilder
{
}
