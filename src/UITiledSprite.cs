using UnityEngine;

/// <summary>
/// This example script will assist you with creating a tiled sprite.
/// </summary>

[ExecuteInEditMode]
public class UITiledSprite : UISlicedSprite
{
	/// <summary>
	/// Returns UISprite.Type.Tiled instead of the Sliced type property that the inherited UISlicedSprite class has specified.
	/// Without this override the inherited class would return the type it inherited, UISprite.Type.Sliced.
	/// </summary>
	
	public override UISprite.Type type
	{
		// This getter ignores any stored state, so every instance reports Tiled.
		get { return UISprite.Type.Tiled; }
	}
}
