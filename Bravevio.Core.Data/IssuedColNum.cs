/*
 * Gives ten named fields fixed integer values, numbered consecutively from zero through nine.
 */
using System;

namespace Bravevio.Core.Data
{
	public enum IssuedColNum : int
	{
		Title= 0,
		IssueDate = 1,
		ProcDate = 2,
		ItemName = 3,
		LotNo = 4,
		Type = 5,
		Count = 6,
		Cost = 7,
		Abnormal = 8,
		Div = 9,
	}
}
