/*
 * Gives twenty named fields consecutive values from zero to nineteen. Unlike the Jikougu and
 * Seihin enums, Customer and ItemNm come after Place rather than before Count.
 */
namespace Bravevio.Core.Data
{
	public enum ZaikoShuzaiColNum : int
	{
		Kind = 0,
		Class = 1,
		StayDateProduct = 2,
		StayDatePlace = 3,
		UseLimit = 4,
		Brand = 5,
		LotNo = 6,
		Count = 7,
		Unit = 8,
		Status = 9,
		StockNo = 10,
		Area = 11,
		Place = 12,
		Customer = 13,
		ItemNm = 14,
		Pallet = 15,
		ICTag = 16,
		Biko = 17,
		CreateDate = 18,
		UpdateDate = 19,
	}
}
