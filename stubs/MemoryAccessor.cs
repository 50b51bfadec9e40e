// Stand-in for the PLC: its word and bit areas in memory.
using Garretor.Comms.Accessors;

namespace Garretor.Stubs;

public class MemoryAccessorConfig
{
    public int Size { get; set; }
}

public class MemoryAccessor : IAccessor<int, short, MemoryAccessorConfig>
{
    public short[] WArea { get; set; }

    public bool[] BArea { get; set; }

    public void Open(MemoryAccessorConfig config)
    {
        WArea = new short[config.Size];
        BArea = new bool[config.Size];
    }

    public short[] ReadWArea(int address, int length) => WArea[address..(address + length)];

    public void WriteWArea(int address, short[] data) => data.CopyTo(WArea, address);

    public void WriteBArea(int address, bool value) => BArea[address] = value;
}
