/*
 * Business kinds, with None at -1, so the remaining members count up from 0.
 */
namespace RAGEInterface.GTA5
{
	public enum BusinessType
	{
		None = -1,
		FakePapers,
		Weed,
		FakeMoney,
		Meth,
		Coke,
		Bunker
	}
}
