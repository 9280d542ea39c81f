/*
 * Service kinds, with Unknown as the default zero value.
 */
namespace RAGEInterface.GTA5
{
	public enum ServiceType
	{
		Unknown,
		Lester,
		Organization
	}
}
