/*
 * A colour as the game stores it: red, green and blue.
 */
namespace RAGEInterface.Util
{
	public struct RageColor
	{
		public int R;
		public int G;
		public int B;
	}
}
