/// <summary>
/// Combines nine boolean checks into one answer: CheckAny is true if any check is true; as written,
/// every check and the fallback return false.
/// </summary>
public sealed class ConditionChecker
{
	public bool CheckAny()
	{
		// The short-circuit OR runs the checks in order and stops at the first true one.
		if (CheckFirst() || CheckSecond() || CheckThird() || CheckFourth() || CheckFifth() || CheckSixth() || CheckSeventh() || CheckEighth() || Fallback())
		{
			return true;
		}
		return false;
	}

	public bool CheckFirst()
	{
		return false;
	}

	public bool CheckSecond()
	{
		return false;
	}

	public bool CheckThird()
	{
		return false;
	}

	public bool CheckFourth()
	{
		return false;
	}

	public bool CheckFifth()
	{
		return false;
	}

	public bool CheckSixth()
	{
		return false;
	}

	public bool CheckSeventh()
	{
		return false;
	}

	public bool CheckEighth()
	{
		return false;
	}

	public bool Fallback()
	{
		return false;
	}
}
