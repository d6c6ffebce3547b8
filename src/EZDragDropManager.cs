using UnityEngine;

/// <summary>
/// Members take values from their order, so add new events at the end to keep existing values.
/// </summary>
public enum EZDragDropEvent
{
	Begin,			/// <summary>Called when the user _just_ begins to move the object.</summary>
	Update,			/// <summary>Called each frame while the object is being moved.</summary>
	DragEnter,		/// <summary>Called when a dragged object collides with this one.</summary>
	DragExit,		/// <summary>Called when a dragged object stops colliding with this one.</summary>
	Cancelled,			/// <summary>The user canceled the move through the RMB or possibly breaking in the game while moving.</summary>
	CancelDone,
	Dropped,		/// <summary>Called when the object has been dropped.</summary>
}

public delegate void EZDragDropDelegate( EZDragDropParams parms );

/// <summary>
/// Containers are both drag-drop targets and UI objects, and they track children and subjects
/// separately.
/// </summary>
public interface IUIContainer : IEZDragDrop, IUIObject
{
	void AddChild( GameObject go );
	void RemoveChild( GameObject go );
	void AddSubject( GameObject go );
	void RemoveSubject( GameObject go );
}

/// <summary>
/// The pointer is passed by ref, so a handler can change the info the caller sees.
/// </summary>
public delegate void EZInputDelegate( ref POINTER_INFO ptr );

public delegate void EZValueChangedDelegate( IUIObject obj );

public delegate void EZKeyboardCommitDelegate( IKeyFocusable control );
