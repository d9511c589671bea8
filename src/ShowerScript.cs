using UnityEngine;

/// <summary>
/// A spa tool, dragged as the happy teeth tools are; goSelf is the one being dragged, null when
/// none.
/// </summary>
public class ShowerScript : HappyDragAble {
	// The step that comes next, as the drop zone sets it.
	public static int currentActveItemID;
}
