using UnityEngine;

/// <summary>
/// The store: its screens, and the category that it shows.
/// </summary>
public class NewStoreScript : MonoBehaviour {
	public AnimateTweenUsingPositionArray	CategoryScreenUpgrdaesection,GunsModel,ButtonsCategorySection,MachineBottomBar;
	public string							CurrentCategory;

	public void OnMachineGun ()
	{
		CurrentCategory	=	"MachineGun";
	}
}
