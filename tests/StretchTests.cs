/*
 * Tests StretchManager on the shipped stretches.xml and on a derived manager whose provider alters
 * chosen stretches. It checks that failures surface as RSIWarriorException naming the stretch, and
 * that playing needs the player program beside the library.
 */
using System;
using System.IO;
using System.Linq;
using RSIWarrior.Common;
using Xunit;

namespace RSIWarrior.Common.Tests
{
	public class StretchTests
	{
		/// <summary>
		/// Serves the shipped stretches with stretch 2's first step pointing at a missing file,
		/// stretch 3's step without media and stretch 4 given twice.
		/// </summary>
		private class FaultyStretchManager : StretchManager
		{
			private class FaultyProvider : IStretchProvider
			{
				/// <summary>
				/// A new XmlOptimizedStretchProvider parses the file into its own dictionary, so
				/// the changes below touch only these objects.
				/// </summary>
				private	Stretch[]	_stretches	= new XmlOptimizedStretchProvider().LoadStretches();

				public FaultyProvider()
				{
					// Appends to stretch 2's first media path so that it names a file that does
					// not exist.
					_stretches.Single(stretch => stretch.ID == 2).Steps[0].MediaFileName	+= ".missing";
					_stretches.Single(stretch => stretch.ID == 3).Steps[0].MediaFileName	= null;
					// Adds the same stretch 4 object a second time, so two entries share ID 4.
					_stretches	= _stretches.Concat(_stretches.Where(stretch => stretch.ID == 4)).ToArray();
				}

				public Stretch LoadStretch(int stretchID)
				{
					// First returns the earliest match and throws InvalidOperationException when
					// there is none.
					return _stretches.First(stretch => stretch.ID == stretchID);
				}

				public int CountStretches()
				{
					return _stretches.Length;
				}

				public Stretch[] LoadStretches()
				{
					return _stretches;
				}
			}

			/// <summary>
			/// The manager gets its provider through this override, which lets the test swap in the
			/// altered catalogue.
			/// </summary>
			protected override IStretchProvider ConstructStretchProvider()
			{
				return new FaultyProvider();
			}
		}

		[Fact]
		public void CatalogueServesTheShippedStretches()
		{
			StretchManager	manager	= new StretchManager();

			Stretch			stretch	= manager.GetStretchByID(4);
			Assert.Equal(StretchCategory.Neck, stretch.Category);
			Assert.Equal(2, stretch.Steps.Length);
			Assert.Contains("right shoulder", stretch.Steps[0].Instructions.ToString());
			Assert.True(File.Exists(stretch.Steps[1].MediaFileName));
			// Only stretch 2 is in Arms, and GetStretchesByAll lists IDs 1 to 5 in order.
			Assert.Equal(new[] { 2 }, manager.GetStretchesByCategory(StretchCategory.Arms).Select(s => s.ID));
			Assert.Equal(new[] { 1, 2, 3, 4, 5 }, manager.GetStretchesByAll().Select(s => s.ID));
		}

		[Fact]
		public void CatalogueFailsNamingTheStretch()
		{
			StretchManager	manager	= new FaultyStretchManager();

			// A step without media is still served.
			Assert.Null(manager.GetStretchByID(3).Steps[0].MediaFileName);
			Assert.Contains("ID: 99", Assert.Throws<RSIWarriorException>(() => new StretchManager().GetStretchByID(99)).Message);
			Exception		missing	= Assert.Throws<RSIWarriorException>(() => manager.GetStretchByID(2));
			Assert.Contains("ID: 2", missing.Message);
			Assert.Contains("Stretch 2 had invalid step 0", missing.InnerException.Message);
			// Arms fails on stretch 2's missing media file, and Neck fails on the twice-given
			// stretch 4, as the inner messages show.
			Exception		arms	= Assert.Throws<RSIWarriorException>(() => manager.GetStretchesByCategory(StretchCategory.Arms));
			Assert.Contains("Stretch 2", arms.InnerException.Message);
			Exception		twice	= Assert.Throws<RSIWarriorException>(() => manager.GetStretchesByCategory(StretchCategory.Neck));
			Assert.Contains("same ID: 4", twice.InnerException.Message);
			Assert.Throws<RSIWarriorException>(() => manager.GetStretchesByAll());
		}

		[Fact]
		public void PlayStretchStartsThePlayerAndFailsWithoutIt()
		{
			StretchManager	manager	= new StretchManager();
			Stretch			stretch	= manager.GetStretchByID(3);
			string			player	= Path.Combine(Configuration.Instance.ApplicationExecutablePath, Configuration.Instance.PlayerExecutableName);

			// Moves the player aside so that starting it fails; the finally block moves it back
			// even when the assertion fails, or later tests could not play.
			File.Move(player, player + ".away");
			try
			{
				// This message writes "ID:3" without a space, unlike the "ID: 2" form from
				// GetStretchByID.
				Assert.Contains("ID:3", Assert.Throws<RSIWarriorException>(() => manager.PlayStretch(stretch)).Message);
			}
			finally
			{
				File.Move(player + ".away", player);
			}
			// With the player restored the call must not throw; the test passes as long as no
			// exception is raised.
			manager.PlayStretch(stretch);
		}
	}
}
