/*
 * Holds one sbyte inside the ValueBase scheme, together with a tag. The _DataValue setter narrows
 * any boxed number to sbyte. Assign copies the tag, then converts another ValueBase's value
 * according to its _Type, throwing for kinds it does not support.
 */
using System;

internal sealed class SByteValue : ValueBase
{
	private sbyte value;

	public sbyte GetValue()
	{
		return value;
	}

	public void SetValue(sbyte value)
	{
		this.value = value;
	}

	public override object _DataValue
	{
		get
		{
			return GetValue();
		}
		set
		{
			// A boxed value must be unboxed to its exact type before it is narrowed; unboxing an
			// int straight to sbyte would throw InvalidCastException.
			if (value is byte)
			{
				SetValue((sbyte)(byte)value);
			}
			else if (value is short)
			{
				SetValue((sbyte)(short)value);
			}
			else if (value is int)
			{
				// In the default unchecked context, high bits are dropped, so int 200 becomes -56.
				SetValue((sbyte)(int)value);
			}
			else if (value is long)
			{
				SetValue((sbyte)(long)value);
			}
			else if (value is ushort)
			{
				SetValue((sbyte)(ushort)value);
			}
			else if (value is uint)
			{
				SetValue((sbyte)(uint)value);
			}
			else if (value is ulong)
			{
				SetValue((sbyte)(ulong)value);
			}
			else if (value is float)
			{
				SetValue((sbyte)(float)value);
			}
			else if (value is double)
			{
				SetValue((sbyte)(double)value);
			}
			else
			{
				// Convert.ToSByte throws OverflowException for out-of-range input instead of
				// wrapping.
				SetValue(Convert.ToSByte(value));
			}
		}
	}

	public override ValueBase Clone()
	{
		SByteValue copy = new SByteValue();
		copy.SetValue(value);
		// The clone carries the same tag as the original, not just the number.
		copy.SetTag(GetTag());
		return copy;
	}

	public override ValueKind _Type
	{
		get { return ValueKind.SByte; }
	}

	public override ValueBase Assign(ValueBase source)
	{
		// The tag is copied before the kind switch, so it is already overwritten when an
		// unsupported kind throws.
		SetTag(source.GetTag());
		switch (source._Type)
		{
		case ValueKind.Boolean:
			// true becomes 1 and false becomes 0.
			SetValue(Convert.ToSByte(((BooleanValue)source).GetValue()));
			break;
		case ValueKind.SByte:
			SetValue(((SByteValue)source).GetValue());
			break;
		case ValueKind.Enum:
			// The enum's underlying number is converted and must fit in -128..127, or
			// OverflowException is thrown.
			SetValue(Convert.ToSByte(((EnumValueWrapper)source).GetValue()));
			break;
		case ValueKind.Int:
			SetValue((sbyte)((IntValue)source).GetValue());
			break;
		case ValueKind.Short:
			SetValue((sbyte)((ShortValue)source).GetValue());
			break;
		case ValueKind.Byte:
			SetValue((sbyte)((ByteValue)source).GetValue());
			break;
		case ValueKind.UShort:
			SetValue((sbyte)((UShortValue)source).GetValue());
			break;
		case ValueKind.UInt:
			SetValue((sbyte)((UIntValue)source).GetValue());
			break;
		case ValueKind.Long:
			SetValue((sbyte)((LongValue)source).Value());
			break;
		case ValueKind.ULong:
			SetValue((sbyte)((ULongValue)source).GetValue());
			break;
		case ValueKind.String:
			// The string is parsed, so "12" gives 12, and non-numeric text throws FormatException.
			SetValue(Convert.ToSByte(((StringValue)source).GetValue()));
			break;
		case ValueKind.IntPtr:
			SetValue((sbyte)(int)((IntPtrValue)source).GetValue());
			break;
		case ValueKind.Float:
			SetValue((sbyte)((FloatValue)source).GetValue());
			break;
		case ValueKind.Double:
			SetValue((sbyte)((DoubleValue)source).GetValue());
			break;
		case ValueKind.UIntPtr:
		case ValueKind.Decimal:
		case ValueKind.DateTime:
		case ValueKind.Object:
		case ValueKind.Array:
		case ValueKind.Struct:
		case ValueKind.Reference:
		case ValueKind.Null:
		case ValueKind.Void:
		default:
			throw new ArgumentOutOfRangeException();
		}
		// Returns this instance so that calls can be chained.
		return this;
	}
}
