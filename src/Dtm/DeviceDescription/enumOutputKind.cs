/*
 *  Definition of Enums for DeviceDescription
 */

namespace SELBERO.PF.UCL2M.Dtm.DeviceDescription
{
	public enum enumOutputKind	
	{
		/// <summary>
		/// None is the default value 0 for this enum.
		/// </summary>
		None,
		Switch,
		Analog
	}
}
