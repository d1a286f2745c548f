namespace RSIWarrior.Common
{
	/// <summary>
	/// RSITriggerHandler is the delegate for any event that 
	/// signals when the StrainManager has crossed a given threshold
	/// </summary>
	public delegate void RSITriggerHandler (object sender);
}
