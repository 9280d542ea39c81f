/*
 * Playable characters, with MP at value 3 after the three story characters.
 */
namespace RAGEInterface.GTA5
{
	public enum Character
	{
		Michael,
		Franklin,
		Trevor,
		MP
	}
}
