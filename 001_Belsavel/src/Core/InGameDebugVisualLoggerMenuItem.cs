/*
 * Defines the debug menu item labeled "Console Log", which opens the VisualLogger prefab. Unlike
 * the other items, it also overrides Priority to 200 and AllowedForTestingUsers to true; all four
 * overrides are sealed.
 */
namespace Belsavel.Core
{
	public class InGameDebugVisualLoggerMenuItem : InGameDebugMenuItem
	{
		#region Public Properties
		public sealed override int Priority
		{
			get 
			{ 
				return 200; 
			}
		}

		public sealed override bool AllowedForTestingUsers
		{
			get 
			{ 
				return true; 
			}
		}
		#endregion 

		#region InGameDebugMenuItem implementation
		public sealed override string Name
		{
			get
			{
				return "Console Log";
			}
		}

		protected sealed override string PrefabName
		{
			get
			{
				return "VisualLogger";
			}
		}
		#endregion
	}
}
