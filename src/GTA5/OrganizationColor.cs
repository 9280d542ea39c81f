/*
 * Organisation colours, numbered from 0 in the order listed.
 */
namespace RAGEInterface.GTA5
{
	public enum OrganizationColor
	{
		Orange,
		Rose,
		Yellow,
		CyanBlue,
		Violet,
		LightGreen,
		Lightblue,
		Brown,
		DarkGreen,
		Red
	}
}
