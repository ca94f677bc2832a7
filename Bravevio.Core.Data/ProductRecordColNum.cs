/*
 * Gives nine names integer values from zero to fourteen, leaving 2, 3, 6, 7, 11 and 12 unnamed.
 */
namespace Bravevio.Core.Data
{
    public enum ProductRecordColNum : int
    {
		Num = 0,
		StartDate = 1,
		Type1 = 4,
		Type2 = 5,
		Category = 8,
		AppendInfo = 9,
		Item = 10,
		Value = 13,
		Result = 14,
    }
}
