/// <summary>
/// A component told when Breakable breaks its object off, to score the break.
/// </summary>
public interface BreakListener
{
	void OnBreakScore();
}
