namespace RSIWarrior.Common
{
	/// <summary>
	/// Enumeration for current mode of StrainManager.
	/// </summary>
	public enum StrainManagerMode
	{
		/// <summary>
		/// Either collecting strain or waiting for the user to stretch.
		/// </summary>
		AccumulatingStrain,
		WaitingForStretch
	}
}
