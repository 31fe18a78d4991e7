/// <summary>
/// Holds a capacity and a level with no range checks; any int, including zero or negative, is
/// stored as given.
/// </summary>
internal sealed class BufferSettings : HandleFactory {
	int capacity;

	public int GetCapacity()
	{
		return this.capacity;
	}

	public void SetCapacity(int value)
	{
		this.capacity = value;
	}

	int level;

	public int GetLevel()
	{
		return this.level;
	}

	public void SetLevel(int value)
	{
		this.level = value;
	}

	/// <summary>
	/// Always returns DisplayMode.Buffer, whatever the capacity or level.
	/// </summary>
	public override DisplayMode Create()
	{
		return DisplayMode.Buffer;
	}
}

/// <summary>
/// Every flag defaults to false; subclasses override only the ones they switch on.
/// </summary>
public class FeatureFlags {
	public virtual bool IsTransient()
	{
		return false;
	}

	public virtual bool SupportsBatch()
	{
		return false;
	}

	public virtual bool AllowsRetry()
	{
		return false;
	}

	public virtual bool IsShared()
	{
		return false;
	}

	public virtual bool IsLocked()
	{
		return false;
	}

	public virtual bool SupportsCancel()
	{
		return false;
	}
}
