using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization=true)]

/// <summary>
/// Starts each test on an empty engine; the handlers are called as the EventSystem would.
/// </summary>
public abstract class EngineTest {
	protected PointerEventData pointer=new PointerEventData { position=new Vector2(5, 5) };

	protected EngineTest(){
		Engine.Reset();
	}

	// Drags the tool onto the zone, holds it there, drops it and takes it away.
	protected void Drag(HappyDragAble tool, MonoBehaviour zone, float hold=0){
		tool.OnBeginDrag(pointer);
		tool.OnDrag(pointer);
		Assert.Equal(new Vector3(5, 5, 0), tool.transform.position);
		((IPointerEnterHandler)zone).OnPointerEnter(pointer);
		Engine.Run(hold);
		((IDropHandler)zone).OnDrop(pointer);
		(zone as IPointerExitHandler)?.OnPointerExit(pointer);
		tool.OnEndDrag(pointer);
		Assert.Equal(new Vector3(), tool.transform.position);
		Assert.Null(HappyDragAble.goSelf);
	}
}
