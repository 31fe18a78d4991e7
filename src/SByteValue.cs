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

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	/// <summary>
	/// Integer and floating casts are unchecked, so out-of-range inputs wrap or truncate; only
	/// other types go through Convert.ToSByte, which throws on overflow or unconvertible input.
	/// </summary>
	public override void Assign(object value)
	{
		if (value is byte)
		{
			// A byte of 200 becomes -56 through the unchecked cast.
			SetValue((sbyte)(byte)value);
		}
		else if (value is short)
		{
			SetValue((sbyte)(short)value);
		}
		else if (value is int)
		{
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
			// A float of 3.9 truncates toward zero to 3.
			SetValue((sbyte)(float)value);
		}
		else if (value is double)
		{
			SetValue((sbyte)(double)value);
		}
		else
		{
			SetValue(Convert.ToSByte(value));
		}
	}

	public override ValueBase Clone()
	{
		SByteValue copy = new SByteValue();
		copy.SetValue(value);
		// The clone carries the same aaz state as the original, not just the number.
		copy.aaz(aaz());
		return copy;
	}

	public override ValueKind GetKind()
	{
		return ValueKind.SByte;
	}

	public override ValueBase Assign(ValueBase source)
	{
		// The aaz state is copied before the kind switch, so it is already overwritten when an
		// unsupported kind throws.
		aaz(source.aaz());
		switch (source.GetKind())
		{
		case ValueKind.Boolean:
			SetValue(Convert.ToSByte(((BooleanValue)source).ccn()));
			break;
		case ValueKind.SByte:
			SetValue(((SByteValue)source).GetValue());
			break;
		case ValueKind.Enum:
			SetValue(Convert.ToSByte(((EnumValueWrapper)source).cve()));
			break;
		case ValueKind.Int32:
			SetValue((sbyte)((c)source).abb());
			break;
		case ValueKind.Int16:
			SetValue((sbyte)((cr)source).auu());
			break;
		case ValueKind.Byte:
			SetValue((sbyte)((gk)source).ccp());
			break;
		case ValueKind.UInt16:
			SetValue((sbyte)((ti)source).euz());
			break;
		case ValueKind.UInt32:
			SetValue((sbyte)((xc)source).fpt());
			break;
		case ValueKind.Int64:
			SetValue((sbyte)((LongValue)source).Value());
			break;
		case ValueKind.UInt64:
			SetValue((sbyte)((aw)source).afm());
			break;
		case ValueKind.String:
			// Convert.ToSByte on a string parses it and throws on text that is not a number in
			// range.
			SetValue(Convert.ToSByte(((yy)source).fvs()));
			break;
		case ValueKind.IntPtr:
			SetValue((sbyte)(int)((ii)source).cjm());
			break;
		case ValueKind.Single:
			SetValue((sbyte)((FloatValue)source).fpr());
			break;
		case ValueKind.Double:
			SetValue((sbyte)((DoubleValue)source).eux());
			break;
		case ValueKind.UIntPtr:
		// These kinds have no conversion to sbyte and throw ArgumentOutOfRangeException.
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
		return this;
	}
}
