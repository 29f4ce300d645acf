/*
 * Eight compass directions in clockwise order; Max aliases NorthWest, the last.
 */
namespace SELBERO.PF.UCL2M.Dtm
{
	public enum enumSizeDirection
	{
		North,
		NorthEast,
		East,
		SouthEast,
		South,
		SouthWest,
		West,
		NorthWest,
		Max = NorthWest,
	}
}
