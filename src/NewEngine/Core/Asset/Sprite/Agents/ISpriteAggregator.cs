/*
 * Declares delegate types for converting between asset paths and GUIDs and for loading assets by
 * path and type. It also declares a contract for objects that gather source textures into sprite
 * frames and a packed material. Aggregate receives three of these delegates.
 */
using UnityEngine;

public delegate string PathFromGUIDDelegate( string path );

public delegate Object LoadAssetDelegate( string path, System.Type type );

public delegate Object AssetLoaderDelegate( string path, System.Type type );

public delegate string GUIDFromPathDelegate( string guid );

public delegate string GetAssetPathDelegate( Object asset );

public interface ISpriteAggregator
{
	void Aggregate ( PathFromGUIDDelegate guid2Path, LoadAssetDelegate load, GUIDFromPathDelegate path2Guid );

	Texture2D[] SourceTextures { get; }

	CSpriteFrame[] SpriteFrames { get; }

	/// <summary>
	/// The packed material is returned, with error text passed back through errString.
	/// </summary>
	Material GetPackedMaterial( out string errString );

	CSpriteFrame DefaultFrame { get; }

	void SetUVs( Rect uvs );

	GameObject gameObject { get; }

	bool DoNotTrimImages { get; }
}
