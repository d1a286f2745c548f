/*
 * Holds one stretching exercise: its ID, its category, the full path of its preview image and its
 * ordered steps, as XmlOptimizedStretchProvider builds them. CompareTo orders stretches by
 * ascending ID and ignores every other field.
 */
using System;

namespace RSIWarrior.Common
{
	/// <summary>
	/// A stretching exercise: its preview image and its steps. Stretches sort by ID.
	/// </summary>
	public class Stretch : IComparable<Stretch>
	{
		private int _id;

		private StretchCategory _category;

		private string _previewImageFileName;

		private StretchStep[] _steps;

		internal Stretch(int id, StretchCategory category, string previewImageFileName, StretchStep[] steps)
		{
			_id = id;
			_category = category;
			_previewImageFileName = previewImageFileName;
			_steps = steps;
		}

		public int CompareTo(Stretch other)
		{
			// Reading other.ID throws NullReferenceException when other is null.
			return _id.CompareTo(other.ID);
		}

		public int ID
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public StretchCategory Category
		{
			get
			{
				return _category;
			}
			set
			{
				_category = value;
			}
		}

		public string PreviewImageFileName
		{
			get
			{
				return _previewImageFileName;
			}
			set
			{
				_previewImageFileName = value;
			}
		}

		/// <summary>
		/// Returns the stored array itself, so changing its elements changes this stretch; the
		/// tests rely on this to alter a step's media path.
		/// </summary>
		public StretchStep[] Steps
		{
			get
			{
				return _steps;
			}
			set
			{
				_steps = value;
			}
		}
	}
}
