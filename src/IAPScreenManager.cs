using UnityEngine;

/// <summary>
/// The in-app purchase screen: its coins and cash panels and the buttons that open them.
/// </summary>
public class IAPScreenManager : MonoBehaviour {
	public AnimateTweenUsingPositionArray	CoinsPanel,CashPanel,CoinsButton,CashButton;
}
