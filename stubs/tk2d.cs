// A small working stand-in for 2D Toolkit (tk2d), the outside sprite library, which can't be had here.
// Written from the game's calls, with only what they use. There is no art: a sprite is its colour and the name of the sprite it shows.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	int spriteId = -1;

	public tk2dSpriteCollectionData Collection
	{
		get { return tk2dSpriteCollectionData.shared; }
	}

	// The name of the sprite shown, or null while none was set: the start shows it.
	public string spriteName
	{
		get { return spriteId < 0 ? null : Collection.names[spriteId]; }
	}

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}

// The game's sprites, one collection for all: each sprite name gets its id when first asked for.
public class tk2dSpriteCollectionData
{
	internal static readonly tk2dSpriteCollectionData shared = new tk2dSpriteCollectionData();
	internal readonly List<string> names = new List<string>();

	public int GetSpriteIdByName(string name)
	{
		if (!names.Contains(name))
		{
			names.Add(name);
		}
		return names.IndexOf(name);
	}
}

// A tappable icon: the start hands a tap on to the level only while its button is enabled and not destroyed.
public class tk2dButton : MonoBehaviour
{
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	// There are no clips without the art: nothing to animate.
	public void Play()
	{
	}
}
