/*
 * Gives eighteen named fields consecutive values from zero to seventeen. Kind and Class are 0 and
 * 1 in every Zaiko enum, while shared names such as Count and Pallet have different values in
 * each.
 */
namespace Bravevio.Core.Data
{
	public enum ZaikoBuhinColNum : int
	{
		Kind = 0,
		Class = 1,
		PartsNm = 2,
		TypeNo = 3,
		UsePlanProc = 4,
		UseCnt = 5,
		UseTime = 6,
		Count = 7,
		Unit = 8,
		Status = 9,
		StockNo = 10,
		Area = 11,
		Place = 12,
		Pallet = 13,
		ICTag = 14,
		Biko = 15,
		CreateDate = 16,
		UpdateDate = 17,
	}
}
