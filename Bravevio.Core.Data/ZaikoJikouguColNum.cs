/*
 * Gives twenty-two named fields consecutive values from zero to twenty-one. OrderNo, Customer and
 * ItemNm are 7 to 9 here but 6 to 8 in ZaikoSeihinColNum.
 */
namespace Bravevio.Core.Data
{
	public enum ZaikoJikouguColNum : int
	{
		Kind = 0,
		Class = 1,
		UseLimit = 2,
		JikouguNm = 3,
		TypeNo = 4,
		UseCnt = 5,
		UseTime = 6,
		OrderNo = 7,
		Customer = 8,
		ItemNm = 9,
		Machine = 10,
		Count = 11,
		Unit = 12,
		Status = 13,
		StockNo = 14,
		Area = 15,
		Place = 16,
		Pallet = 17,
		ICTag = 18,
		Biko = 19,
		CreateDate = 20,
		UpdateDate = 21,
	}
}
