/*
 * Tests the communicator against the in-memory accessor; the test class doubles as the timer, so
 * tests fire heartbeats by hand through the captured callback. Build saves this test's config and
 * a 16-word accessor config, then registers accessor, index processor, serialization and an
 * optional heart, so settings are changed before it.
 */
using Garretor.App;
using Garretor.Comms;
using Garretor.Comms.Communicators;
using Garretor.Comms.Contracts;
using Garretor.Comms.Serializations;
using Garretor.Stubs;
using Garretor.Timer;
using System;
using System.IO;
using Xunit;

namespace Garretor.Tests;

public class CommTests : ITimer
{
    private readonly Config<int> config = new Config<int>();

    /// <summary>
    /// Set only by ITimer.Start; each call fires one beat synchronously.
    /// </summary>
    private Action beat;

    private readonly MemoryAccessor accessor = new MemoryAccessor();

    private static ICommunicator<int> Communicator => CommunicatorManager<int, short, MemoryAccessorConfig>.Instance;

    private void Build(Action<ICommBuilder> heart = null)
    {
        AppBuilder appBuilder = new AppBuilder();
        appBuilder.ConfigStore.Save(config);
        appBuilder.ConfigStore.Save(new MemoryAccessorConfig { Size = 16 });
        appBuilder.AddComm<int, short, MemoryAccessorConfig, MemoryStream<short, ShortBitMemoryStream>, ShortBitMemoryStream>(builder =>
        {
            builder.AddAccessor<int, short, MemoryAccessorConfig>(b => ((AccessorBuilder<int, short, MemoryAccessorConfig>)b).Accessor = accessor)
                .UseShortIndexProcessor<int, MemoryAccessorConfig>()
                .UseShortBasicSerialization<int, MemoryAccessorConfig>();
            heart?.Invoke(builder);
        }, this);
    }

    /// <summary>
    /// Ignores the interval and keeps the callback instead of starting a timer.
    /// </summary>
    void ITimer.Start(int interval, Action callback) => beat = callback;

    [Fact]
    public void AddCommShowsEachStepAndOpensTheAccessorWithTheSavedConfig()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Build();
        Assert.Equal(16, accessor.WArea.Length);
        // Expects one outer step wrapping exactly three inner steps named the outer name, two
        // hyphens and a word, each ended before the next begins.
        Assert.Matches("^开始 (通讯模块配置)\n(开始 (\\1--\\w+)\n完成 \\3\n){3}完成 \\1\n$", output.ToString());
    }

    [Fact]
    public void WritePutsTheNextIndexBeforeTheValueAndReadGetsItBack()
    {
        Build();
        Communicator.Write(0, 70000);
        Communicator.Write(3, new DynamicData { Value = "ABC" });
        // Index 0 becomes 1 at both addresses; 70000 fills 0x1170 and 1; "ABC" writes length 3,
        // then "AB" and "C" with a space pad.
        Assert.Equal(new short[] { 1, 0x1170, 1, 1, 3, 0x4241, 0x2043 }, accessor.WArea[0..7]);
        Assert.Equal(70000, Communicator.Read<int>(0, 2));
        Assert.Equal("ABC", Communicator.Read<DynamicData>(3, 3).Value);
    }

    [Theory]
    [InlineData(false, 5, 6)]
    [InlineData(true, short.MaxValue, 0)]
    [InlineData(false, short.MaxValue, 1)]
    public void IndexAdvancesAndWrapsAfterMaxValue(bool includeZero, short index, int next)
    {
        config.IndexIncludeZero = includeZero;
        Build();
        accessor.WArea[0] = index;
        Communicator.Write(0, 7);
        Assert.Equal(next, accessor.WArea[0]);
    }

    [Theory]
    [InlineData(DateTimeSerializeType.BCD, new short[] { 0x2026, 0x1210, 0x1755, 0x0100 })]
    [InlineData(DateTimeSerializeType.String, new short[] { 0x3032, 0x3632, 0x3231, 0x3031, 0x3731, 0x3535, 0x3130 })]
    public void DateTimeContractGoesInTheConfiguredForm(DateTimeSerializeType type, short[] words)
    {
        config.DateTimeSerializeType = type;
        Build();
        // With the default format this date is the digits 20261210175501: four BCD words padded
        // with 00, or seven ASCII words.
        DateTime date = new DateTime(2026, 12, 10, 17, 55, 1);
        Communicator.Write(0, new DateTimeContractBase { DateTime = date });
        Assert.Equal(words, accessor.WArea[1..(words.Length + 1)]);
        Assert.Equal(date, Communicator.Read<DateTimeContractBase>(0, words.Length).DateTime);
    }

    [Fact]
    public void AlternationHeartFlipsItsBit()
    {
        Build(builder => builder.UseAlternationBAreaHeart<int, short, MemoryAccessorConfig>());
        // The default heartbeat address is 0; the first beat flips false to true.
        beat();
        Assert.True(accessor.BArea[0]);
        beat();
        Assert.False(accessor.BArea[0]);
    }

    [Fact]
    public void SystemTimeHeartWritesTheTime()
    {
        config.HeartbeatConfig.Address = 1;
        Build(builder => builder.UseSystemTimeHeart<int, short, DateTimeContractBase, MemoryAccessorConfig>());
        beat();
        // Words 1–4 hold the BCD time with no index, and Read skips word 0; dropped fractions keep
        // it at or before now.
        Assert.InRange(Communicator.Read<DateTimeContractBase>(0, 4).DateTime, DateTime.Now.AddSeconds(-2), DateTime.Now);
    }

    [Fact]
    public void SuperpositionHeartCountsUp()
    {
        Build(builder => builder.UseSuperpositionWAreaHeart<int, short, MemoryAccessorConfig>());
        beat();
        beat();
        // Two beats wrote int 2, whose low word lands at address 0.
        Assert.Equal(2, accessor.WArea[0]);
    }

    [Fact]
    public void FailedBeatIsLoggedAndBeatsGoOn()
    {
        // Address 99 lies past the 16-word area, so the first beat's write fails and is logged.
        config.HeartbeatConfig.Address = 99;
        Build(builder => builder.UseSuperpositionWAreaHeart<int, short, MemoryAccessorConfig>());
        beat();
        config.HeartbeatConfig.Address = 4;
        beat();
        // The failed beat still advanced the count, and the heart sees the address changed after
        // Build.
        Assert.Equal(2, accessor.WArea[4]);
    }
}
