/*
 * Stores one 64-bit signed number behind the ValueBase interface, along with a tag from that base.
 * A value can be set three ways: through Value(long), through the untyped _DataValue property, or
 * through Assign, which converts any supported kind into a long. Clone and Assign both carry the
 * tag along with the number. Narrower integer kinds widen without loss, while floating-point kinds
 * are truncated by a cast rather than rounded.
 */
using System;

internal sealed class LongValue : ValueBase
{
    private long data;

    public long Value()
    {
        return data;
    }

    public void Value(long value)
    {
        data = value;
    }

    public override object _DataValue
    {
        get
        {
            return Value();
        }
        set
        {
            // Unsigned and floating-point inputs are cast instead of going to Convert.ToInt64.
            // That method rounds floating values to the nearest even whole number and throws for
            // an unsigned value above long.MaxValue. Casting 2.7 gives 2, where Convert would give
            // 3.
            if (value is ulong)
            {
                Value((long)(ulong)value);
            }
            else if (value is float)
            {
                Value((long)(float)value);
            }
            else if (value is double)
            {
                Value((long)(double)value);
            }
            else
            {
                // Every other input goes through Convert.ToInt64, so a null input yields 0, a
                // string is parsed, and a type it cannot convert raises an exception.
                Value(Convert.ToInt64(value));
            }
        }
    }

    public override ValueBase Clone()
    {
        LongValue copy = new LongValue();
        copy.Value(data);
        copy.SetTag(GetTag());
        return copy;
    }

    public override ValueKind _Type
    {
        get { return ValueKind.Long; }
    }

    public override ValueBase Assign(ValueBase source)
    {
        // The tag is copied before the source kind is examined, so a kind that reaches the default
        // branch throws after the tag has already changed.
        SetTag(source.GetTag());
        switch (source._Type)
        {
            case ValueKind.Boolean:
                {
                    // Convert.ToByte maps true to 1 and false to 0.
                    Value(Convert.ToByte(((BooleanValue)source).GetValue()));
                    break;
                }

            case ValueKind.Short:
                {
                    Value(((ShortValue)source).GetValue());
                    break;
                }

            case ValueKind.UShort:
                {
                    Value(((UShortValue)source).GetValue());
                    break;
                }

            case ValueKind.Int:
                {
                    Value(((IntValue)source).GetValue());
                    break;
                }

            case ValueKind.SByte:
                {
                    Value(((SByteValue)source).GetValue());
                    break;
                }

            case ValueKind.UInt:
                {
                    Value(((UIntValue)source).GetValue());
                    break;
                }

            case ValueKind.ULong:
                {
                    Value((long)((ULongValue)source).GetValue());
                    break;
                }

            case ValueKind.Long:
                {
                    Value(((LongValue)source).Value());
                    break;
                }

            case ValueKind.Byte:
                {
                    Value(((ByteValue)source).GetValue());
                    break;
                }

            case ValueKind.Enum:
                {
                    Value(Convert.ToInt64(((EnumValueWrapper)source).GetValue()));
                    break;
                }

            case ValueKind.Decimal:
                {
                    // Convert.ToInt64 rounds a decimal to the nearest whole number with ties to
                    // even, so 2.5 becomes 2 and 3.5 becomes 4.
                    Value(Convert.ToInt64(((DecimalValue)source).GetValue()));
                    break;
                }

            case ValueKind.IntPtr:
                {
                    Value((long)((IntPtrValue)source).GetValue());
                    break;
                }

            case ValueKind.UIntPtr:
                {
                    Value((long)(ulong)((UIntPtrValue)source).GetValue());
                    break;
                }

            case ValueKind.Float:
                {
                    Value((long)((FloatValue)source).GetValue());
                    break;
                }

            case ValueKind.Double:
                {
                    Value((long)((DoubleValue)source).GetValue());
                    break;
                }

            default:
                throw new ArgumentOutOfRangeException();
        }
        // Returns this object so calls can be chained.
        return this;
    }
}
