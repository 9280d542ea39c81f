/*
 * Warehouse sizes, with None as the zero value before Small.
 */
namespace RAGEInterface.GTA5
{
	public enum WarehouseType
	{
		None,
		Small,
		Medium,
		Big
	}
}
