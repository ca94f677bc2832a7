/*
 * Three modes with implicit values: Data is 0, Summary 1 and Etc 2.
 */
namespace Bravevio.Core.Data
{
	public enum SearchMode
	{
		Data, 
		Summary, 
		Etc
	};
}
