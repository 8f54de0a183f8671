using System;

/// <summary>
/// One open screen on the menu stack: each screen adds its undo to MenuPop, and PopMenu runs it.
/// </summary>
public class MenuAct {
	public event Action MenuPop;

	public void PopMenu ()
	{
		if (MenuPop != null)
			MenuPop ();
	}
}
