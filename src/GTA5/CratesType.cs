/*
 * Cargo crate categories, numbered consecutively from 0 to 10.
 */
namespace RAGEInterface.GTA5
{
	public enum CratesType
	{
		MedicalSupply,
		TobaccoAndAlcohol,
		Art,
		Electronics,
		Military,
		Narcotics,
		Gems,
		Animals,
		Counterfeit,
		Jewelry,
		Ingots
	}
}
