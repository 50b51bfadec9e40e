/*
 * Declares starting a callback that repeats at a given interval.
 */
namespace Garretor.Timer;

public interface ITimer
{
    void Start(int interval, Action callback);
}
