using UnityEngine;

/// <summary>
/// Required for any component that can be packed.
/// </summary>
public interface ISpritePackable
{
	/// <summary>
	/// This matches Component.gameObject, so a MonoBehaviour satisfies it directly.
	/// </summary>
	GameObject gameObject { get; }

	TextureAnim[] States { get; set; }

	SpriteRoot.ANCHOR_METHOD Anchor { get; }

	Color Color { get; set; }

	bool SupportsArbitraryAnimations { get; }
}
