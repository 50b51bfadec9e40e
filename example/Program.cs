/*
 * Connects a communicator to an in-memory word and bit area, writes 70000 behind an index word at
 * address 0 and reads it back, then waits 350 ms so the heartbeat set for address 4 can run before
 * printing the word area.
 */
using Garretor.App;
using Garretor.Comms;
using Garretor.Comms.Communicators;
using Garretor.Stubs;
using System;
using System.Threading;

AppBuilder appBuilder = new AppBuilder();
appBuilder.ConfigStore.Save(new Config<int> { HeartbeatConfig = { Address = 4, Interval = 100 } });
// Six words fit the index and int at 0–2 plus the heartbeat's int at 4–5.
appBuilder.ConfigStore.Save(new MemoryAccessorConfig { Size = 6 });
MemoryAccessor accessor = new MemoryAccessor();
appBuilder.AddComm<int, short, MemoryAccessorConfig, MemoryStream<short, ShortBitMemoryStream>, ShortBitMemoryStream>(builder => builder
    .AddAccessor<int, short, MemoryAccessorConfig>(b => ((AccessorBuilder<int, short, MemoryAccessorConfig>)b).Accessor = accessor)
    .UseShortIndexProcessor<int, MemoryAccessorConfig>()
    .UseShortBasicSerialization<int, MemoryAccessorConfig>()
    .UseSuperpositionWAreaHeart<int, short, MemoryAccessorConfig>());
CommunicatorManager<int, short, MemoryAccessorConfig>.Instance.Write(0, 70000);
Console.WriteLine($"写入 70000, 读回 {CommunicatorManager<int, short, MemoryAccessorConfig>.Instance.Read<int>(0, 2)}");
Thread.Sleep(350);
Console.WriteLine($"PLC W 区: {string.Join(" ", accessor.WArea)}");
