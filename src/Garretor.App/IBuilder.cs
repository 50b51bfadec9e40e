/*
 * Declares an empty interface; types only mark themselves by implementing it.
 */
namespace Garretor.App;

public interface IBuilder
{
}
