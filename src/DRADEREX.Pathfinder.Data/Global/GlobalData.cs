/*
 * Keeps one shared instance of session state: the version string, the user interface culture, the
 * signed-in user and role, and the bend defaults that new items start from. The role drives the
 * Is...Login checks. Together with the database connection mode and the parameters loaded in
 * CollectionManager, it also decides whether shared profiles may be created or edited. Each
 * default stays unset until its getter is first read, which then fixes a value; unit-dependent
 * defaults take the English or metric figure from the display format current at that moment, and
 * setters can override any default at any time.
 */
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.Resources;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.Utilities.Formatting.Enums;
using System.Globalization;
using System.Threading;

namespace DRADEREX.Pathfinder.Data.Global
{
	public class GlobalData
	{
		#region Constructors

		/// <summary>
		/// Private, so instances come only through Instance. Fresh state has a placeholder version,
		/// no user and the Operator role, so role checks behave as an operator until a role is
		/// assigned.
		/// </summary>
		private GlobalData()
		{
			this.currentVersion = "?.?.?";
			this.currentLoginRole = LoginRole.Operator;
			this.currentUser = null;
		}

		#endregion

		#region Properties
		
		/// <summary>
		/// Created on the first read and reused afterwards, so every caller shares the same fields.
		/// </summary>
		public static GlobalData Instance
		{
			get
			{
				if (null == GlobalData.instance)
				{
					GlobalData.instance = new GlobalData();
				}
				return GlobalData.instance;
			}
		}

		public string CurrentVersion
		{
			get 
			{ 
				return this.currentVersion; 
			}
			set 
			{ 
				this.currentVersion = value;
			}
		}

		/// <summary>
		/// Backed by the calling thread's UI culture rather than a field, so a value set on one
		/// thread is not seen by reads on another. The setter also points ParameterResource at the
		/// same culture, so its lookups follow the chosen language.
		/// </summary>
		public CultureInfo CurrentLanguage
		{
			get
			{
				return Thread.CurrentThread.CurrentUICulture;
			}
			set
			{
				Thread.CurrentThread.CurrentUICulture = value;
				ParameterResource.Culture = value;
			}
		}

		public IPathfinderUser CurrentUser
		{
			get
			{
				return this.currentUser;
			}
			set 
			{ 
				this.currentUser = value; 
			}
		}

		public LoginRole CurrentLoginRole
		{
			get 
			{ 
				return this.currentLoginRole; 
			}
            set
            {
                this.currentLoginRole = value;
            }
        }

        public bool IsDemoLogin
        {
            get
            {
                return (LoginRole.Demo == this.currentLoginRole);
            }
        }

        public bool IsOperatorLogin
        {
            get
            {
                return (LoginRole.Operator == this.currentLoginRole);
            }
        }

        public bool IsGodLogin
        {
            get
            {
                return (LoginRole.God == this.currentLoginRole);
            }
        }

        /// <summary>
        /// God counts as an administrator too, so both the God and Administrator roles return true
        /// here.
        /// </summary>
        public bool IsAdministratorLogin
        {
            get
            {
                return (LoginRole.Administrator == this.currentLoginRole || this.IsGodLogin);
            }
        }

        /// <summary>
        /// Checks run in order. Without loaded parameters or with no database connection the answer
        /// is false, whatever the role. A network-only connection allows editing for every role.
        /// Otherwise only an Operator is blocked, and only when the parameters mark shared profiles
        /// as not editable. For example, with a connection other than None or NetworkOnly and
        /// AreSharedProfilesEditable false, an Administrator gets true and an Operator gets false.
        /// </summary>
        public bool CanCreateAndEditSharedProfiles
        {
            get
            {
                if ((null == CollectionManager.Instance.Parameters) ||
                    (DatabaseConnectionMode.None == DatabaseConnectionManager.Instance.ConnectionMode))
                {
                    return false;
                }

                if (DatabaseConnectionMode.NetworkOnly == DatabaseConnectionManager.Instance.ConnectionMode)
                {
                    return true;
                }

                if ((LoginRole.Operator == this.CurrentLoginRole) && (false == CollectionManager.Instance.Parameters.AreSharedProfilesEditable))
                {
                    return false;
                }

                return true;
            }
        }

		#endregion

		#region GlobalDefaults

		/// <summary>
		/// -999 marks the angle as unset; the first read stores 135, and assigning -999 makes the
		/// next read restore 135.
		/// </summary>
		public float DefaultForAngle
		{
			get
			{
				if (this.defaultForAngle == -999)
				{
					this.defaultForAngle = 135;
				}

				return this.defaultForAngle;
			}
			set
			{
				this.defaultForAngle = value;
			}
		}

        /// <summary>
        /// The unit choice is made once, on the first read while the field is unset. The value of
        /// FormatFunctions.GlobalDisplayFormat at that moment is kept, so switching the display
        /// format later leaves this default unchanged unless the field is set back to -999. Formats
        /// other than English or Metric fall back to the English value.
        /// </summary>
        public float DefaultForSegment
        {
            get
            {
                if (this.defaultForSegment == -999)
                {
                    switch (FormatFunctions.GlobalDisplayFormat)
                    {
                        case DisplayFormat.English:
                            {
                                this.defaultForSegment = 1.0f;
                                break;
                            }
                        case DisplayFormat.Metric:
                            {
                                this.defaultForSegment = 1.968504f;
                                break;
                            }
                        default:
                            {
                                this.defaultForSegment = 1.0f;
                                break;
                            }
                    }
                }

                return this.defaultForSegment;
            }
            set
            {
                this.defaultForSegment = value;
            }
        }

        /// <summary>
        /// Follows the same first-read rule as the segment default; English and unknown formats
        /// give 0.25, while Metric gives its own stored figure.
        /// </summary>
        public float DefaultForOpenHem
        {
            get
            {
                if (this.defaultForOpenHem == -999)
                {
                    switch (FormatFunctions.GlobalDisplayFormat)
                    {
                        case DisplayFormat.English:
                            {
                                this.defaultForOpenHem = 0.25f;
                                break;
                            }
                        case DisplayFormat.Metric:
                            {
                                this.defaultForOpenHem = 0.39370078f;
                                break;
                            }
                        default:
                            {
                                this.defaultForOpenHem = 0.25f;
                                break;
                            }
                    }

                }
                return this.defaultForOpenHem;
            }
            set
            {
                this.defaultForOpenHem = value;
            }
        }

        /// <summary>
        /// Mirrors the open hem default, with the same values and the same one-time choice by
        /// display format.
        /// </summary>
        public float DefaultForTeardropHem
        {
            get
            {
                if (this.defaultForTeardropHem == -999)
                {
                    switch (FormatFunctions.GlobalDisplayFormat)
                    {
                        case DisplayFormat.English:
                            {
                                this.defaultForTeardropHem = 0.25f;
                                break;
                            }
                        case DisplayFormat.Metric:
                            {
                                this.defaultForTeardropHem = 0.39370078f;
                                break;
                            }
                        default:
                            {
                                this.defaultForTeardropHem = 0.25f;
                                break;
                            }
                    }

                }
                return this.defaultForTeardropHem;
            }
            set
            {
                this.defaultForTeardropHem = value;
            }
        }

        /// <summary>
        /// Uses the same numbers as the segment default and is likewise fixed by the display format
        /// at its first read.
        /// </summary>
        public float DefaultForRadius
        {
            get
            {
                if (this.defaultForRadius == -999)
                {
                    switch (FormatFunctions.GlobalDisplayFormat)
                    {
                        case DisplayFormat.English:
                            {
                                this.defaultForRadius = 1.0f;
                                break;
                            }
                        case DisplayFormat.Metric:
                            {
                                this.defaultForRadius = 1.968504f;
                                break;
                            }
                        default:
                            {
                                this.defaultForRadius = 1.0f;
                                break;
                            }
                    }
                }

                return this.defaultForRadius;
            }
            set
            {
                this.defaultForRadius = value;
            }
        }

		/// <summary>
		/// Unset while -999; the first read stores 90.
		/// </summary>
		public float DefaultForArc
		{
			get
			{
				if (this.defaultForArc == -999)
				{
					this.defaultForArc = 90;
				}

				return this.defaultForArc;
			}
			set
			{
				this.defaultForArc = value;
			}
		}

        /// <summary>
        /// Quality.None is the unset marker, so assigning None makes the next read return Medium,
        /// and this getter never returns None.
        /// </summary>
        public Quality DefaultForQuality
        {
            get
            {
                if (Quality.None == this.defaultForQuality)
                {
                    this.defaultForQuality = Quality.Medium;
                }

                return this.defaultForQuality;
            }
            set
            {
                this.defaultForQuality = value;
            }
        }

		#endregion
        
		#region Variables

		/// <summary>
		/// The single shared instance, filled lazily by Instance.
		/// </summary>
		private static GlobalData instance;

		private string currentVersion;
		private IPathfinderUser currentUser;
		private LoginRole currentLoginRole;

		/// <summary>
		/// -999 in each float default means not yet chosen. The getters compare against it exactly,
		/// so any other value, including other negative numbers, is returned as stored.
		/// </summary>
		private float defaultForAngle = -999;
		private float defaultForSegment = -999;
		private float defaultForOpenHem = -999;
		private float defaultForTeardropHem = -999;
		private float defaultForRadius = -999;
		private float defaultForArc = -999;
		private Quality defaultForQuality = Quality.None;

		#endregion	
	}
}
