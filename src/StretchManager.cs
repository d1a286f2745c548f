/*
 * Gets stretches from a provider that is built once in the constructor, checks them, and wraps any
 * failure in an RSIWarriorException naming the ID or category. Checking goes from an array, to
 * each stretch, to each step: a duplicate ID, a missing preview image, or a named but absent step
 * media file each throws. Lookups by ID, by category and for all stretches share this path, and
 * the full list is also sorted. Playing hands the stretch to a new out-of-process player on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RSIWarrior.Common
{
	/// <summary>
	/// Loads stretches through a provider and validates each before returning it, so callers only
	/// see stretches whose named media files exist; a step may have no media file.
	/// </summary>
	public class StretchManager
	{
		private		IStretchProvider	_stretchProvider;

		public StretchManager()
		{
			// ConstructStretchProvider is virtual and is called from the constructor, so an
			// override runs before the subclass's own constructor body.
			_stretchProvider	= ConstructStretchProvider();
		}

// public methods

		public virtual Stretch GetStretchByID(int id)
		{
			try
			{
				return Validate(_stretchProvider.LoadStretch(id));
			}
			catch(Exception ex)
			{
				throw new RSIWarriorException(string.Format("Stretch with ID: {0} not found",
					id), ex);
			}
		}

		public virtual Stretch[] GetStretchesByCategory(StretchCategory category)
		{
			try
			{
				Stretch[]				stretches	= _stretchProvider.LoadStretches();
				List<Stretch>			list		= new List<Stretch>();
				// Filtering comes before validation, so a bad stretch in another category does not
				// make this call fail.
				foreach(Stretch stretch in stretches)
					if(stretch.Category == category)
						list.Add(stretch);
				return Validate(list.ToArray());
			}
			catch(Exception ex)
			{
				throw new RSIWarriorException(string.Format("Failed to load stretches with category {0}",
					category), ex);
			}
		}

		public virtual Stretch[] GetStretchesByAll()
		{
			try
			{
				Stretch[]				stretches	= _stretchProvider.LoadStretches();
				// Array.Sort needs Stretch to be comparable, or it throws, and that exception is
				// wrapped below. The sort reorders the provider's array in place.
				return SystemTool.ArraySort(Validate(stretches));
			}
			catch(Exception ex)
			{
				throw new RSIWarriorException("Failed to retrieve all stretches.", ex);
			}
		}

		public virtual void				PlayStretch(Stretch stretch)
		{
			try
			{
				IStretchPlayer		player	= new OutOfProcessStretchPlayer();
				player.PlayStretch(stretch);
			}
			catch(Exception ex)
			{
				throw new RSIWarriorException(string.Format("Failed to play stretch (ID:{0})", stretch.ID), ex);
			}
		}

// protected methods
		protected virtual IStretchProvider ConstructStretchProvider()
		{
			return new XmlOptimizedStretchProvider();
		}

		protected virtual StretchStep Validate(StretchStep step)
		{
			if(step.MediaFileName != null && !File.Exists(step.MediaFileName))
				throw new RSIWarriorException(string.Format("Stretch step referenced non-existant media: {0}", 
					step.MediaFileName));
			return step;
		}

		protected virtual Stretch Validate(Stretch stretch)
		{
			if(!File.Exists(stretch.PreviewImageFileName))
				throw new RSIWarriorException(string.Format("Stretch {0} referenced non-existant preview filename: {1}",
					stretch.ID,
					stretch.PreviewImageFileName));
			foreach(StretchStep step in stretch.Steps)
			{
				try
				{
					Validate(step);
				}
				catch(RSIWarriorException ex)
				{
					// The step's failure is kept as the inner exception, and the step's position
					// in Steps is added; the third step gives index 2.
					throw new RSIWarriorException(
						string.Format("Stretch {0} had invalid step {1}",
							stretch.ID,
							Array.IndexOf(stretch.Steps, step)),
							ex);
				}
			}
			return stretch;
		}
		protected virtual Stretch[] Validate(Stretch[] stretches)
		{
			// The values are unused; the dictionary acts as a set of IDs already seen. For IDs 3,
			// 5, 3, the call fails at the second 3 before that stretch is checked.
			Dictionary<int,bool>		idmap = new Dictionary<int,bool>();
			foreach(Stretch stretch in stretches)
			{
				if(idmap.ContainsKey(stretch.ID))
					throw new RSIWarriorException(string.Format("There are two stretches with the same ID: {0}", stretch.ID));
				idmap.Add(stretch.ID, true);
				Validate(stretch);
			}
			return stretches;
		}
	}
}
