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
}
