/*
 * Gives twenty-three named fields consecutive values from zero to twenty-two, the most of any
 * Zaiko enum. StayDateProduct, StayDatePlace and UseLimit are 2 to 4, as in ZaikoShuzaiColNum.
 */
namespace Bravevio.Core.Data
{
	public enum ZaikoSeihinColNum : int
	{
		Kind = 0,
		Class = 1,
		StayDateProduct = 2,
		StayDatePlace = 3,
		UseLimit = 4,
		LotNo = 5,
		OrderNo = 6,
		Customer = 7,
		ItemNm = 8,
		Shape = 9,
		Shiage = 10,
		Next = 11,
		Count = 12,
		Unit = 13,
		Status = 14,
		StockNo = 15,
		Area = 16,
		Place = 17,
		Pallet = 18,
		ICTag = 19,
		Biko = 20,
		CreateDate = 21,
		UpdateDate = 22,
	}
}
