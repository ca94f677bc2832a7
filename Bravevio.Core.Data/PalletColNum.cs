/*
 * Gives eight named fields fixed integer values, numbered consecutively from zero through seven.
 */
namespace Bravevio.Core.Data
{
	public enum PalletColNum : int
	{
		PalletNo = 0,
		PalletType = 1,
		Cnt = 2,
		Area = 3,
		Place = 4,
		ICTag = 5,
		CreateDate = 6,
		UpdateDate = 7,
	}
}
