// Stand-in for the suite's stretch player program, which is not part of this library: instead of
// showing the stretch, it prints each step's instructions and media file.
using System;
using RSIWarrior.Common;

namespace RSIWarrior.Player
{
	public class Program
	{
		public static void Main(string[] args)
		{
			Stretch		stretch	= new StretchManager().GetStretchByID(int.Parse(args[0]));
			Console.WriteLine("Playing stretch {0} ({1}):", stretch.ID, stretch.Category);
			foreach(StretchStep step in stretch.Steps)
				Console.WriteLine("  {0} [{1}]", step.Instructions, step.MediaFileName);
		}
	}
}
