/*
 * Holds one stretch step's instruction text as a GlobalString and an optional media file name.
 * Only this assembly can create a step, but callers can reassign both values, and the
 * parameterless form starts empty.
 */
namespace RSIWarrior.Common
{
	public class StretchStep
	{
		private GlobalString _instructions;

		private string _mediaFileName;

		internal StretchStep()
		{
			_instructions = new GlobalString();
			_mediaFileName = null;
		}

		internal StretchStep(GlobalString instructions, string mediaFileName)
		{
			_instructions = instructions;
			_mediaFileName = mediaFileName;
		}
		
		public string MediaFileName
		{
			get
			{
				return _mediaFileName;
			}
			set
			{
				_mediaFileName = value;
			}
		}
		
		public GlobalString Instructions
		{
			get
			{
				return _instructions;
			}
			set
			{
				_instructions = value;
			}
		}
	}
}
