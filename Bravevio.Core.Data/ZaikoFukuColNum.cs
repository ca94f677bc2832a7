/*
 * Gives sixteen named fields consecutive values from zero to fifteen. It shares UseLimit, Brand
 * and LotNo with ZaikoShuzaiColNum, but at lower values.
 */
namespace Bravevio.Core.Data
{
	public enum ZaikoFukuColNum : int
	{
		Kind = 0,
		Class = 1,
		UseLimit = 2,
		Brand = 3,
		LotNo = 4,
		Count = 5,
		Unit = 6,
		Status = 7,
		StockNo = 8,
		Area = 9,
		Place = 10,
		Pallet = 11,
		ICTag = 12,
		Biko = 13,
		CreateDate = 14,
		UpdateDate = 15,
	}
}
