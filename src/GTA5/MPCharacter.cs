/*
 * Multiplayer character slot, with None at 0 before the primary and secondary slots.
 */
namespace RAGEInterface.GTA5
{
	public enum MPCharacter
	{
		None,
		Primary,
		Secondary
	}
}
