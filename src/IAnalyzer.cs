namespace RSIWarrior.Common
{
	/// <summary>
	/// Common base of the activity analyzers, which the library's callers implement.
	/// </summary>
	public interface IAnalyzer
	{
	}
}
