/*
 * Declares a member-less interface; code can only pass it along or cast it.
 */
namespace Garretor.App;

public interface ICommBuilder
{
}
