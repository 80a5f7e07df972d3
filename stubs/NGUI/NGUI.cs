// Stand-in for the NGUI widgets that the game's scripts use, compiled with them as Unity compiles NGUI with a game.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public enum Type { Simple, Sliced, Tiled }

	public virtual Type type { get { return Type.Simple; } }
}

public class UISlicedSprite : UISprite
{
	public override Type type { get { return Type.Sliced; } }
}

public class UILabel : MonoBehaviour
{
	public string text;
}
