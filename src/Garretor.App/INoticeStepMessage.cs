/*
 * Declares paired callbacks that report when a named step starts and finishes.
 */
namespace Garretor.App;

public interface INoticeStepMessage
{
    void BeginStep(string message);

    void EndStep(string message);
}
