/*
 * Loads the program's settings from a settings store, built with the name "config.xml", into one
 * lazily created shared object. Each value starts from a field default and is then replaced, one
 * key at a time, by whatever `ReadSetting` returns after parsing. A missing key or a bad value
 * leaves that field's default in place. Writable properties update the cached field and then push
 * the value straight back through `WriteSetting`, in the text form the constructor can parse.
 * Getters return the cached field, except `ErgoReminderSleepTime`, which reads the store again on
 * each call.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.CompilerServices;

namespace RSIWarrior.Common
{
	/// <summary>
	/// Summary description for Configuration.
	/// </summary>
	public class Configuration : BaseConfiguration
	{
        #region Global Setting Defaults

        /// <summary>
        /// The constructor parses the "StrainGuardMode" and "DefaultStrainGuardMode" settings by
        /// member name, and `ToString` writes them back by name, so renaming a member makes saved
        /// values fail to parse and fall back to `Prevention`.
        /// </summary>
        public enum StrainGuardType
        {
            Prevention,     // Recovery period prevention
            Recovery,       // Just after a RSI Injury
            BadRSI,         // Recovery from a bad injury
        }

        #endregion Global Setting Defaults
        
        #region Statics

        /// <summary>
        /// Holds the one shared object, created on first access of `Instance` and returned on every
        /// later access.
        /// </summary>
        private static Configuration _instance;

        #endregion Statics

        #region Global Preventive Data

        /// <summary>
        /// The stress fields have no initializer, so any key that is missing or does not parse as a
        /// double leaves its field at 0.
        /// </summary>
        private double _rsiPreventionStressPerKeySecond;
        private double _rsiPreventionStressPerClickSecond;		
        private double _rsiPreventionStressPerMoveSecond;		
        private double _rsiPreventionStressDecayPerSecond;		
        private double _rsiPreventionStressTriggerLimit;

        private double _rsiRecoveryStressPerKeySecond;
        private double _rsiRecoveryStressPerClickSecond;		
        private double _rsiRecoveryStressPerMoveSecond;		
        private double _rsiRecoveryStressDecayPerSecond;		
        private double _rsiRecoveryStressTriggerLimit;

        private double _badRSIStressPerKeySecond;
        private double _badRSIStressPerClickSecond;		
        private double _badRSIStressPerMoveSecond;		
        private double _badRSIStressDecayPerSecond;		
        private double _badRSIStressTriggerLimit;

        /// <summary>
        /// These defaults apply only when the matching "...MinimumStretchIntervalMinutes" key
        /// fails. Stored values are minutes as a double, so "7.5" gives 7 minutes 30 seconds.
        /// </summary>
        private TimeSpan _rsiPreventionMinimumStretchInterval = TimeSpan.FromMinutes(40);
        private TimeSpan _rsiRecoveryMinimumStretchInterval = TimeSpan.FromMinutes(20);
        private TimeSpan _badRSIMinimumStretchInterval = TimeSpan.FromMinutes(20);
        
        #endregion Global Preventive Data

        #region Global ErgoWizard Data

        /// <summary>
        /// The constructor's inner catch blocks set these same two defaults again when their keys
        /// fail.
        /// </summary>
        private TimeSpan _ergoReminderSleepTime = TimeSpan.FromMinutes(10);
		private TimeSpan _ergoReminderDisplayTime = TimeSpan.FromSeconds(2);

		#endregion Global ErgoWizard Data

        #region Global HotKey Data

        private bool _postureReminderEnabled = true;
        /// <summary>
        /// The executable names are taken as raw strings with no parsing, so only a throw from
        /// `ReadSetting` keeps these defaults.
        /// </summary>
        private string _uiExecutableName = "RSIWarrior.UI.exe";
		private string _sentryExecutableName = "RSIWarrior.Sentry.exe";
		private string _playerExecutableName = "RSIWarrior.Player.exe";
		private string _postureReminderExecutableName = "RSIWarrior.PostureReminder.exe";

		private string _dataDirectoryName = "data";
		
		/// <summary>
		/// Overridden from "ActivityQueueSleepMS" in whole milliseconds: "2500" gives 2.5 seconds,
		/// while "2500.5" fails `int.Parse` and keeps 5 seconds.
		/// </summary>
		private TimeSpan _activityQueueSleep = TimeSpan.FromSeconds(5);

		/// <summary>
		/// The three mouse intervals are read from keys ending in "MS" as whole milliseconds. For
		/// example, "250" gives a quarter of a second.
		/// </summary>
		private TimeSpan _mouseStoppedInterval = TimeSpan.FromMilliseconds(1000);
		private TimeSpan _mouseMicroSleepInterval = TimeSpan.FromMilliseconds(250);
		private TimeSpan _mouseMacroSleepInterval = TimeSpan.FromMilliseconds(1000);

        #endregion Global HotKey Data
        
        #region Global AutoClick Data

        /// <summary>
        /// Each "default" field has a writable partner holding the current value. Only the partner
        /// has a setter that writes back to the store. The default stays read-only after
        /// construction.
        /// </summary>
        private bool _defaultStrainGuardEnabled = true;
        private bool _strainGuardEnabled = true;

        private StrainGuardType _defaultStrainGuardMode = StrainGuardType.Prevention;
        private StrainGuardType _strainGuardMode = StrainGuardType.Prevention;
        
		private int _defaultAutoClickRadius = 50;
        private int _autoClickRadius = 50;

		private bool _defaultAutoClickEnabled = false;
		private bool _autoClickEnabled = false;

		private MouseButton _defaultAutoClickButton = MouseButton.Left;
		private MouseButton _autoClickButton = MouseButton.Left;
		
		/// <summary>
		/// Neither click-type field has an initializer, so each holds the enum's zero value unless
		/// its key parses.
		/// </summary>
		private MouseClickType _defaultAutoClickType;
		private MouseClickType _autoClickType;

        #endregion Global AutoClick Data
        
        #region Global Statistics Data

        private string _statisticsFilename = "usrstats.dat";
		private TimeSpan _statisticsPersistInterval = TimeSpan.FromMinutes(10);
		private string _dataFileDirectory = String.Empty;

        #endregion Global Statistics Data
        
        #region Global Updates Data

        private bool _ergoWizardOnStartup = false;
        private bool _checkUpdates = false;
        
        private bool _showErgoWizard = true;
        private bool _loadOnStartup = true;
        private bool _promptCheckUpdates = true;

        #endregion Global Updates Data

        /// <summary>
        /// The base constructor runs before this body, and the field initializers have already run,
        /// so every field holds its default before any read. Each key sits in its own try/catch, so
        /// one bad or absent value cannot stop the keys after it. The one exception is the nested
        /// block further down.
        /// </summary>
        private Configuration() : 
			base("config.xml", false)
		{			
			try
			{
				_uiExecutableName = ReadSetting("UIExecutableName");
			}
			catch{}
			
			try
			{
				_sentryExecutableName = ReadSetting("SentryExecutableName");
			}
			catch{}
			
			try
			{
				_playerExecutableName = ReadSetting("PlayerExecutableName");
			}
			catch{}
			
			try
			{
				_postureReminderExecutableName = ReadSetting("PostureReminderExecutableName");
			}
			catch{}

			try
			{
				_postureReminderEnabled = bool.Parse(ReadSetting("PostureReminderEnabled"));
			}
			catch{}

			try
			{
				// Whole milliseconds only, as `int.Parse` is used. A value with a fraction keeps
				// the 5 second default.
				int milliseconds = int.Parse(ReadSetting("ActivityQueueSleepMS"));
				_activityQueueSleep = TimeSpan.FromMilliseconds(milliseconds);
			}
			catch{}
			
			try
			{
				int milliseconds = int.Parse(ReadSetting("MouseStoppedIntervalMS"));
				_mouseStoppedInterval = TimeSpan.FromMilliseconds(milliseconds);
			}
			catch{}
			
			try
			{
				int milliseconds = int.Parse(ReadSetting("MouseMicroSleepIntervalMS"));
				_mouseMicroSleepInterval = TimeSpan.FromMilliseconds(milliseconds);
			}
			catch{}
			
			try
			{
				int milliseconds = int.Parse(ReadSetting("MouseMacroSleepIntervalMS"));
				_mouseMacroSleepInterval = TimeSpan.FromMilliseconds(milliseconds);
			}
			catch{}

			try
			{				
				// The current radius and the default radius are read independently. One does not
				// fall back to the other when its key fails.
				_autoClickRadius = int.Parse(ReadSetting("AutoClickRadius"));
			}
			catch{}
			
			try
			{
				_defaultAutoClickRadius = int.Parse(ReadSetting("DefaultAutoClickRadius"));
			}
			catch{}
			
			try
			{
				_defaultAutoClickEnabled = bool.Parse(ReadSetting("DefaultAutoClickEnabled"));
			}
			catch{}

			try
			{
				_autoClickEnabled = bool.Parse(ReadSetting("AutoClickEnabled"));
			}
			catch{}

			try
			{				
				// `Enum.Parse` is case-sensitive here and also accepts a numeric string, so a
				// digit string is taken as is, even if no member has that value.
				_defaultAutoClickButton = (MouseButton)Enum.Parse(typeof(MouseButton), ReadSetting("DefaultAutoClickButton"));
			}
			catch{}

			try
			{
				_autoClickButton = (MouseButton)Enum.Parse(typeof(MouseButton), ReadSetting("AutoClickButton"));
			}
			catch{}

			try
			{				
				_defaultAutoClickType = (MouseClickType)Enum.Parse(typeof(MouseClickType), ReadSetting("DefaultAutoClickType"));
			}
			catch{}

			try
			{
				_autoClickType = (MouseClickType)Enum.Parse(typeof(MouseClickType), ReadSetting("AutoClickType"));
			}
			catch{}

			try
			{
				_defaultStrainGuardEnabled = bool.Parse(ReadSetting("DefaultStrainGuardEnabled"));
			}
			catch{}
			
			try
			{
				_strainGuardEnabled = bool.Parse(ReadSetting("StrainGuardEnabled"));
			}
			catch{}

			try
			{				
				_defaultStrainGuardMode = (StrainGuardType)Enum.Parse(typeof(StrainGuardType), ReadSetting("DefaultStrainGuardMode"));
			}
			catch{}

			try
			{
				_strainGuardMode = (StrainGuardType)Enum.Parse(typeof(StrainGuardType), ReadSetting("StrainGuardMode"));
			}
			catch{}
			
			// The display and sleep times fall back to their defaults when missing or not a number.
			// Any other failure, e.g. "abc" in ShowErgoWizard, jumps to the outer catch and skips
			// every later step in this block.
			try
			{
				try
				{
					// Stored as milliseconds in a double: "1500" gives 1.5 seconds.
					_ergoReminderDisplayTime = TimeSpan.FromMilliseconds(double.Parse(ReadSetting("ErgoReminderDisplayTimeMS")));
				}
				catch (Exception)
				{
					_ergoReminderDisplayTime = TimeSpan.FromSeconds(2);
				}
				try
				{
					// Stored as minutes in a double: "0.5" gives 30 seconds.
					_ergoReminderSleepTime = TimeSpan.FromMinutes(double.Parse(ReadSetting("ErgoReminderSleepTimeMIN")));
				}
				catch (Exception)
				{
					_ergoReminderSleepTime = TimeSpan.FromMinutes(10);
				}
				try
				{
					_showErgoWizard = bool.Parse(ReadSetting("ShowErgoWizard"));
				}
				catch (ConfigurationException)
				{
					// This goes through the property setter, so besides setting the field it
					// writes "False" for "ShowErgoWizard" back to the store.
					ShowErgoWizard = false;
				}
				
				int milliseconds = int.Parse(ReadSetting("ActivityQueueSleepMS"));
				_activityQueueSleep = TimeSpan.FromMilliseconds(milliseconds);
			}
			catch{}
			
			try
			{				
				// Each of these calls uses `double.Parse`, which follows the current culture's
				// number format. This matches the `ToString` used by the setters that write
				// doubles.
				_rsiPreventionStressPerKeySecond = double.Parse(ReadSetting("RSIPreventionStressPerKeySecond"));
			}
			catch{}
			try
			{				
				_rsiPreventionStressPerClickSecond = double.Parse(ReadSetting("RSIPreventionStressPerClickSecond"));
			}
			catch{}
			try
			{				
				_rsiPreventionStressPerMoveSecond = double.Parse(ReadSetting("RSIPreventionStressPerMoveSecond"));
			}
			catch{}
			try
			{				
				_rsiPreventionStressDecayPerSecond = double.Parse(ReadSetting("RSIPreventionStressDecayPerSecond"));
			}
			catch{}
			try
			{				
				_rsiPreventionStressTriggerLimit = double.Parse(ReadSetting("RSIPreventionStressTriggerLimit"));
			}
			catch{}

			try
			{				
				// Minutes as a double. A failure keeps the 40 minute default.
				_rsiPreventionMinimumStretchInterval = TimeSpan.FromMinutes(double.Parse(ReadSetting("RSIPreventionMinimumStretchIntervalMinutes")));
			}
			catch{}
			
			try
			{				
				_rsiRecoveryStressPerKeySecond = double.Parse(ReadSetting("RSIRecoveryStressPerKeySecond"));
			}
			catch{}
			try
			{				
				_rsiRecoveryStressPerClickSecond = double.Parse(ReadSetting("RSIRecoveryStressPerClickSecond"));
			}
			catch{}
			try
			{				
				_rsiRecoveryStressPerMoveSecond = double.Parse(ReadSetting("RSIRecoveryStressPerMoveSecond"));
			}
			catch{}
			try
			{				
				_rsiRecoveryStressDecayPerSecond = double.Parse(ReadSetting("RSIRecoveryStressDecayPerSecond"));
			}
			catch{}
			try
			{				
				_rsiRecoveryStressTriggerLimit = double.Parse(ReadSetting("RSIRecoveryStressTriggerLimit"));
			}
			catch{}

			try
			{				
				// Same scheme as the prevention interval, but a failure keeps the 20 minute
				// default.
				_rsiRecoveryMinimumStretchInterval = TimeSpan.FromMinutes(double.Parse(ReadSetting("RSIRecoveryMinimumStretchIntervalMinutes")));
			}
			catch{}
			
			try
			{				
				_badRSIStressPerKeySecond = double.Parse(ReadSetting("BadRSIStressPerKeySecond"));
			}
			catch{}
			try
			{				
				_badRSIStressPerClickSecond = double.Parse(ReadSetting("BadRSIStressPerClickSecond"));
			}
			catch{}
			try
			{				
				_badRSIStressPerMoveSecond = double.Parse(ReadSetting("BadRSIStressPerMoveSecond"));
			}
			catch{}
			try
			{				
				_badRSIStressDecayPerSecond = double.Parse(ReadSetting("BadRSIStressDecayPerSecond"));
			}
			catch{}
			try
			{				
				_badRSIStressTriggerLimit = double.Parse(ReadSetting("BadRSIStressTriggerLimit"));
			}
			catch{}

			try
			{				
				// Same minutes scheme. A failure keeps the 20 minute default.
				_badRSIMinimumStretchInterval = TimeSpan.FromMinutes(double.Parse(ReadSetting("BadRSIMinimumStretchIntervalMinutes")));
			}
			catch{}

			try
			{				
				// Stored as whole seconds: "600" gives 10 minutes. A fraction or a missing key
				// keeps 10 minutes.
				_statisticsPersistInterval = TimeSpan.FromSeconds(int.Parse(ReadSetting("StatisticsPersistIntervalSEC")));
			}
			catch{}
			
			try
			{				
				_statisticsFilename = ReadSetting("StatisticsFilename");
			}
			catch{}

			try
			{
				// `bool.Parse` ignores case, so "true" and the setters' own "True" both parse.
				// Anything else keeps the field default.
				_loadOnStartup = bool.Parse(ReadSetting("LoadOnStartup"));
			}
			catch{}

			try
			{
				_checkUpdates = bool.Parse(ReadSetting("CheckUpdates"));
			}
			catch{}

			try
			{
				_promptCheckUpdates = bool.Parse(ReadSetting("PromptCheckUpdates"));
			}
			catch{}
		}
		
		#region Statics

		/// <summary>
		/// The first access runs the whole constructor, so every setting is read from the store
		/// once, at that moment. Later accesses return the same object.
		/// </summary>
		public static Configuration Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new Configuration();
				}

				return _instance;
			}
		}

		#endregion Statics

        #region Global Program Data

		public string UiExecutableName
		{
			get { return _uiExecutableName; }
		}

		public string SentryExecutableName
		{
			get { return _sentryExecutableName; }
		}
		
		public string PlayerExecutableName
		{
			get { return _playerExecutableName; }
		}
		
		public string PostureReminderExecutableName
		{
			get { return _postureReminderExecutableName; }
		}
		
		public bool PostureReminderEnabled
		{
            get { return _postureReminderEnabled;  }
            // The field is updated before the write, so the getter shows the new value even if
            // `WriteSetting` throws. `ToString` writes "True" or "False", which the constructor
            // reads back with `bool.Parse`.
            set { _postureReminderEnabled = value; WriteSetting("PostureReminderEnabled", _postureReminderEnabled.ToString()); }
		}

        #endregion Global Program Data
		
        #region Global HotKey Data

        public TimeSpan ActivityQueueSleep
		{
			get { return _activityQueueSleep; }
		}

		public TimeSpan MouseStoppedInterval
		{
			get { return _mouseStoppedInterval; }
		}

		public TimeSpan MouseMicroSleepInterval
		{
			get { return _mouseMicroSleepInterval; }
		}

		public TimeSpan MouseMacroSleepInterval
		{
			get { return _mouseMacroSleepInterval; }
		}
        
        #endregion Global HotKey Data

        #region Global AutoClick Data

		// AutoClick Radius
		public int DefaultAutoClickRadius
		{
			get { return _defaultAutoClickRadius; }
		}
		public int AutoClickRadius
		{
            get { return _autoClickRadius; }
            // Written as an integer string, matching the `int.Parse` used by the constructor on
            // the next load.
            set { _autoClickRadius = value; WriteSetting("AutoClickRadius", _autoClickRadius.ToString()); }
		}
		
		// AutoClick Enabled
		public bool DefaultAutoClickEnabled
		{
			get { return _defaultAutoClickEnabled; }
		}
		public bool AutoClickEnabled
		{
            get { return _autoClickEnabled; }
            set { _autoClickEnabled = value; WriteSetting("AutoClickEnabled", _autoClickEnabled.ToString()); }
		}

		// AutoClick MouseButton
		public MouseButton DefaultAutoClickButton
		{
			get { return _defaultAutoClickButton; }
		}
		public MouseButton AutoClickButton
		{
            get { return _autoClickButton; }
            // Written as the member name, which `Enum.Parse` in the constructor turns back into
            // the same value.
            set { _autoClickButton = value; WriteSetting("AutoClickButton", _autoClickButton.ToString()); }
		}

		// AutoClick MouseClickType
		public MouseClickType DefaultAutoClickType
		{
			get { return _defaultAutoClickType; }
		}
		public MouseClickType AutoClickType
		{
            get { return _autoClickType; }
            // As with the button, the name is written so the constructor can read it back by name.
            set { _autoClickType = value; WriteSetting("AutoClickType", _autoClickType.ToString()); }
		}
        
        #endregion Global AutoClick Data


        #region Global StrainGuard Data

		public bool DefaultStrainGuardEnabled
		{
			get { return _defaultStrainGuardEnabled; }
		}
		public bool StrainGuardEnabled
		{
            get { return _strainGuardEnabled; }
            // Like the other write-back setters, this changes only the current value.
            // `DefaultStrainGuardEnabled` has no setter.
            set { _strainGuardEnabled = value; WriteSetting("StrainGuardEnabled", _strainGuardEnabled.ToString()); }
		}

		public StrainGuardType DefaultStrainGuardMode
		{
			get { return _defaultStrainGuardMode; }
		}

		public StrainGuardType StrainGuardMode
		{
            get { return _strainGuardMode; }
            // Written by member name, matching the `Enum.Parse` of "StrainGuardMode" in the
            // constructor.
            set { _strainGuardMode = value; WriteSetting("StrainGuardMode", _strainGuardMode.ToString()); }
		}


        #endregion Global StrainGuard Data
        
        #region Global Preventive Data

		public double RSIPreventionStressPerKeySecond
		{
			get { return _rsiPreventionStressPerKeySecond; }
		}

		public double RSIPreventionStressPerClickSecond
		{
			get { return _rsiPreventionStressPerClickSecond; }
		}
		
		public double RSIPreventionStressPerMoveSecond
		{
			get { return _rsiPreventionStressPerMoveSecond; }
		}
		
		public double RSIPreventionStressDecayPerSecond
		{
			get { return _rsiPreventionStressDecayPerSecond; }
		}

		public double RSIPreventionStressTriggerLimit
		{
			get { return _rsiPreventionStressTriggerLimit; }
		}
		
		public TimeSpan RSIPreventionMinimumStretchInterval
		{
			get { return _rsiPreventionMinimumStretchInterval; }
		}




		public double RSIRecoveryStressPerKeySecond
		{
			get { return _rsiRecoveryStressPerKeySecond; }
		}

		public double RSIRecoveryStressPerClickSecond
		{
			get { return _rsiRecoveryStressPerClickSecond; }
		}
		
		public double RSIRecoveryStressPerMoveSecond
		{
			get { return _rsiRecoveryStressPerMoveSecond; }
		}
		
		public double RSIRecoveryStressDecayPerSecond
		{
			get { return _rsiRecoveryStressDecayPerSecond; }
		}

		public double RSIRecoveryStressTriggerLimit
		{
			get { return _rsiRecoveryStressTriggerLimit; }
		}
		
		public TimeSpan RSIRecoveryMinimumStretchInterval
		{
			get { return _rsiRecoveryMinimumStretchInterval; }
		}
		

        
		public double BadRSIStressPerKeySecond
		{
			get { return _badRSIStressPerKeySecond; }
		}

		public double BadRSIStressPerClickSecond
		{
			get { return _badRSIStressPerClickSecond; }
		}
		
		public double BadRSIStressPerMoveSecond
		{
			get { return _badRSIStressPerMoveSecond; }
		}
		
		public double BadRSIStressDecayPerSecond
		{
			get { return _badRSIStressDecayPerSecond; }
		}

		public double BadRSIStressTriggerLimit
		{
			get { return _badRSIStressTriggerLimit; }
		}
		
		public TimeSpan BadRSIMinimumStretchInterval
		{
			get { return _badRSIMinimumStretchInterval; }
		}

        #endregion Global Preventive Data

        #region Global Statistics Data

		public string StatisticsFilename
		{
			get { return _statisticsFilename; }
		}

		public TimeSpan StatisticsPersistInterval
		{
			get { return _statisticsPersistInterval; }
		}

        #endregion Global Statistics Data

        #region Global ErgoWizard Data
        
		public TimeSpan ErgoReminderDisplayTime
		{
			get { return _ergoReminderDisplayTime; }
			// Written as total milliseconds, the unit the constructor reads: 1.5 seconds is stored
			// as "1500".
			set { _ergoReminderDisplayTime = value; WriteSetting("ErgoReminderDisplayTimeMS", _ergoReminderDisplayTime.TotalMilliseconds.ToString());}
		}
		
		public TimeSpan ErgoReminderSleepTime
		{
			get 
			{
				try
				{
					// Reads the store on every call rather than using the cached field, so a value
					// changed in the store after construction is seen here.
					return TimeSpan.FromMinutes(double.Parse(ReadSetting("ErgoReminderSleepTimeMIN")));
				}
				catch
				{
					// Any failure to read or parse returns the cached field. That field is the
					// constructor's result or whatever was last set through this property.
					return _ergoReminderSleepTime;
				}
			}
			set 
			{ 
                _ergoReminderSleepTime = value;                 
                // Written as total minutes in a double: 90 seconds is stored as "1.5", which the
                // getter and constructor parse back to 90 seconds.
                WriteSetting("ErgoReminderSleepTimeMIN", _ergoReminderSleepTime.TotalMinutes.ToString());
			}
		}

		public bool ShowErgoWizard
		{
			get { return _showErgoWizard; }
			// The constructor's `ConfigurationException` path also comes through here, which
			// stores "False".
			set { _showErgoWizard = value; WriteSetting("ShowErgoWizard", _showErgoWizard.ToString()); }
		}

        #endregion Global ErgoWizard Data

        #region Global Updates Data
        public string DataDirectoryName
		{
			get { return _dataDirectoryName; }
		}

		public string ApplicationExecutablePath
		{
			get
			{
				// `GetExecutingAssembly` returns the assembly holding this class, so this is that
				// assembly's directory. It is the running program's directory only when both are
				// the same file.
				string executableFile =  System.Reflection.Assembly.GetExecutingAssembly().Location;
				return System.IO.Path.GetDirectoryName(executableFile);
			}
		}

		public string DataPath
		{
			get
			{                
				// Joins the assembly directory and "data" with the platform separator. For a
				// directory D on Windows, this gives D\data.
				return ApplicationExecutablePath + 
					System.IO.Path.DirectorySeparatorChar + 
					DataDirectoryName;
			}
		}

		public bool LoadOnStartup
		{
			get
			{
				return _loadOnStartup;
			}
            set
            {
                _loadOnStartup = value;
                WriteSetting("LoadOnStartup", _loadOnStartup.ToString());
            }
		}

		public bool CheckUpdates
		{
			get
			{
				return _checkUpdates;
			}
            set
            {
                _checkUpdates = value;
                // Stored in the same "True"/"False" form that the constructor reads back with
                // `bool.Parse`.
                WriteSetting("CheckUpdates", _checkUpdates.ToString());
            }            
		}

		public bool PromptCheckUpdates
		{
			get
			{
				return _promptCheckUpdates;
			}
			set
			{
				_promptCheckUpdates = value;
                // Same write-back pattern: the cached field first, then the store under
                // "PromptCheckUpdates".
                WriteSetting("PromptCheckUpdates", _promptCheckUpdates.ToString());
			}
		}

        #endregion Global Updates Data
    }
}
