/*
 * Runs the callback on thread-pool threads every interval milliseconds, first after one interval.
 */
namespace Garretor.Timer.TimerQueueTimer;

public class TimerQueueTimer : ITimer
{
    private System.Threading.Timer timer;

    public void Start(int interval, Action callback) => timer = new System.Threading.Timer(state => callback(), this, interval, interval);
}
