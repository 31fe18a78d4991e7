using System;

internal sealed class EnumValueWrapper : ValueBase
{
	private Enum value;

	public EnumValueWrapper(Enum value)
	{
		// Null is rejected here, so the wrapped value is never null.
		if (value == null)
		{
			throw new ArgumentException();
		}
		this.value = value;
	}

	public Enum GetValue()
	{
		return value;
	}

	/// <summary>
	/// A number or another enum is converted to the wrapped enum's type.
	/// </summary>
	public override object _DataValue
	{
		get { return value; }
		set { this.value = (Enum)Enum.ToObject(this.value.GetType(), value); }
	}

	public override ValueKind _Type
	{
		get { return ValueKind.Enum; }
	}
}
