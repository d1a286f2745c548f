namespace RSIWarrior.Common
{
	/// <summary>
	/// A text shown to the user, such as a stretch step's instructions.
	/// </summary>
	public class GlobalString
	{
		private string _text;

		internal GlobalString()
		{
			_text = string.Empty;
		}

		internal GlobalString(string text)
		{
			_text = text;
		}

		public override string ToString()
		{
			return _text;
		}
	}
}
