/*
 * Gives each primitive kind its own ValueBase subclass with one typed field. Each _DataValue
 * setter converts whatever object it gets through Convert, so ValueBase.Assign can copy across
 * kinds. An IntValue holding 300 copies into a ShortValue as 300, while copying it into a
 * ByteValue throws OverflowException. _Type reports a fixed ValueKind, and GetValue returns the
 * field without boxing.
 */
using System;

internal sealed class BooleanValue : ValueBase
{
    private bool data;

    public bool GetValue()
    {
        return data;
    }

    public override object _DataValue
    {
        get { return data; }
        // Convert.ToBoolean reads any nonzero number as true, parses "True" and "False" strings,
        // and turns null into false.
        set { data = Convert.ToBoolean(value); }
    }

    public override ValueKind _Type
    {
        get { return ValueKind.Boolean; }
    }
}

internal sealed class ByteValue : ValueBase
{
    private byte data;

    public byte GetValue()
    {
        return data;
    }

    public override object _DataValue
    {
        get { return data; }
        // Anything outside 0 to 255, such as 256, throws OverflowException. Doubles are rounded to
        // the nearest integer, with ties going to the even one, so 2.5 becomes 2.
        set { data = Convert.ToByte(value); }
    }

    public override ValueKind _Type
    {
        get { return ValueKind.Byte; }
    }
}

internal sealed class ShortValue : ValueBase
{
    private short data;

    public short GetValue()
    {
        return data;
    }

    public override object _DataValue
    {
        get { return data; }
        // The range is -32768 to 32767. A string such as "12" is parsed, and "abc" throws
        // FormatException.
        set { data = Convert.ToInt16(value); }
    }

    public override ValueKind _Type
    {
        get { return ValueKind.Short; }
    }
}

internal sealed class UShortValue : ValueBase
{
    private ushort data;

    public ushort GetValue()
    {
        return data;
    }

    public override object _DataValue
    {
        get { return data; }
        // A negative input such as -1 throws OverflowException instead of wrapping around to
        // 65535.
        set { data = Convert.ToUInt16(value); }
    }

    public override ValueKind _Type
    {
        get { return ValueKind.UShort; }
    }
}

internal sealed class IntValue : ValueBase
{
    private int data;

    public int GetValue()
    {
        return data;
    }

    public override object _DataValue
    {
        get { return data; }
        // 3.5 rounds to 4 and 4.5 also rounds to 4, by the ties-to-even rule; a long above
        // 2147483647 throws OverflowException.
        set { data = Convert.ToInt32(value); }
    }

    public override ValueKind _Type
    {
        get { return ValueKind.Int; }
    }
}

internal sealed class UIntValue : ValueBase
{
    private uint data;

    public uint GetValue()
    {
        return data;
    }

    public override object _DataValue
    {
        get { return data; }
        // A boolean becomes 1 or 0; a negative int throws OverflowException.
        set { data = Convert.ToUInt32(value); }
    }

    public override ValueKind _Type
    {
        get { return ValueKind.UInt; }
    }
}

internal sealed class ULongValue : ValueBase
{
    private ulong data;

    public ulong GetValue()
    {
        return data;
    }

    public override object _DataValue
    {
        get { return data; }
        // Negative input throws; every value up to 18446744073709551615 fits.
        set { data = Convert.ToUInt64(value); }
    }

    public override ValueKind _Type
    {
        get { return ValueKind.ULong; }
    }
}

internal sealed class FloatValue : ValueBase
{
    private float data;

    public float GetValue()
    {
        return data;
    }

    public override object _DataValue
    {
        get { return data; }
        // A double beyond float range becomes infinity instead of throwing.
        set { data = Convert.ToSingle(value); }
    }

    public override ValueKind _Type
    {
        get { return ValueKind.Float; }
    }
}

internal sealed class DoubleValue : ValueBase
{
    private double data;

    public double GetValue()
    {
        return data;
    }

    public override object _DataValue
    {
        get { return data; }
        // Strings are parsed using the current culture's number format.
        set { data = Convert.ToDouble(value); }
    }

    public override ValueKind _Type
    {
        get { return ValueKind.Double; }
    }
}

internal sealed class DecimalValue : ValueBase
{
    private decimal data;

    public decimal GetValue()
    {
        return data;
    }

    public override object _DataValue
    {
        get { return data; }
        // A NaN or infinite double throws OverflowException.
        set { data = Convert.ToDecimal(value); }
    }

    public override ValueKind _Type
    {
        get { return ValueKind.Decimal; }
    }
}

internal sealed class IntPtrValue : ValueBase
{
    private IntPtr data;

    public IntPtr GetValue()
    {
        return data;
    }

    public override object _DataValue
    {
        get { return data; }
        // A boxed IntPtr is taken as it is. Anything else goes through Int64, so in a 32-bit
        // process a number beyond the Int32 range throws OverflowException in the IntPtr
        // constructor.
        set { data = value is IntPtr ? (IntPtr)value : new IntPtr(Convert.ToInt64(value)); }
    }

    public override ValueKind _Type
    {
        get { return ValueKind.IntPtr; }
    }
}

internal sealed class UIntPtrValue : ValueBase
{
    private UIntPtr data;

    public UIntPtr GetValue()
    {
        return data;
    }

    public override object _DataValue
    {
        get { return data; }
        // The same two paths as IntPtrValue, but through UInt64, so a negative number throws
        // before the UIntPtr is built.
        set { data = value is UIntPtr ? (UIntPtr)value : new UIntPtr(Convert.ToUInt64(value)); }
    }

    public override ValueKind _Type
    {
        get { return ValueKind.UIntPtr; }
    }
}

internal sealed class StringValue : ValueBase
{
    private string data;

    public string GetValue()
    {
        return data;
    }

    public override object _DataValue
    {
        get { return data; }
        // Numbers are formatted with the current culture, so 1.5 can read "1,5".
        set { data = Convert.ToString(value); }
    }

    public override ValueKind _Type
    {
        get { return ValueKind.String; }
    }
}
