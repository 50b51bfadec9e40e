/*
 * Holds the shared ConfigStore used during setup and prints a console line as each named setup
 * step begins and ends.
 */
using Garretor.Comms.Communicators;
using System;

namespace Garretor.App;

public class AppBuilder : IAppBuilder, INoticeStepMessage
{
    public ConfigStore ConfigStore { get; } = new ConfigStore();

    public void BeginStep(string message) => Console.WriteLine($"开始 {message}");

    public void EndStep(string message) => Console.WriteLine($"完成 {message}");
}
