// Stand-in for EZ GUI, a Unity UI plug-in that cannot be had here. The game's interfaces use
// these only as types, so they are declared and nothing more.

public class SpriteRoot
{
	public enum ANCHOR_METHOD
	{
	}
}

public class CSpriteFrame
{
}

public class TextureAnim
{
}

public struct POINTER_INFO
{
}

public struct EZDragDropParams
{
}

public interface IUIObject
{
}

public interface IEZDragDrop
{
}

public interface IKeyFocusable
{
}
