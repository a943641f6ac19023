// Stand-in for UnityEngine.UI.Toggle (the Unity engine): the toggle's group.
namespace UnityEngine.UI
{
	public partial class Toggle
	{
		/// <summary>Setting it moves the toggle to the group; a toggle that is on turns the group's others off.</summary>
		public ToggleGroup group
		{
			get { return m_Group; }
			set
			{
				if (m_Group != null)
					m_Group.UnregisterToggle(this);
				m_Group = value;
				if (m_Group != null && IsActive())
				{
					m_Group.RegisterToggle(this);
					if (isOn)
						m_Group.NotifyToggleOn(this);
				}
			}
		}
	}
}
