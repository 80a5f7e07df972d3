/*
 * Checks the scripts that set things up at start or type text: AnimationSpeed, UITiledSprite,
 * setBGM followed by prorogueSoundStart, and printText, each built with Host.Add and run by
 * Player.Frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : Host
{
	[Fact]
	public void AnimationSpeed_PlaysTheDefaultClipAtItsSpeed ()
	{
		var animation = Add<Animation>("Model");
		animation.AddClip("Default LW Animation");
		Add<AnimationSpeed>("Model").animationSpeed = 0.5f;
		Frames(1);
		Assert.Equal(0.5f, animation["Default LW Animation"].speed);
	}

	[Fact]
	public void UITiledSprite_ReportsTiledThroughEveryReference ()
	{
		UISprite sprite = Add<UITiledSprite>("Tiled");
		Assert.Equal(UISprite.Type.Tiled, sprite.type);
		// The cast succeeds, so UITiledSprite derives from UISlicedSprite, and its override still
		// answers Tiled.
		Assert.Equal(UISprite.Type.Tiled, ((UISlicedSprite)sprite).type);
		Assert.Equal(UISprite.Type.Sliced, Add<UISlicedSprite>("Sliced").type);
	}

	[Fact]
	public void SetBGM_LoopsItsBgm_ThenProrogueSoundStartPlaysBgm1 ()
	{
		var bgm = Sound();
		Add<setBGM>("BGM").bgmNo = 2;
		Frames(1);
		Assert.True(bgm.isPlaying && bgm.loop);
		Assert.Equal("bgm2", bgm.clip.name);
		Add<prorogueSoundStart>("Prologue");
		Frames(1);
		Assert.Equal("bgm1", bgm.clip.name);
		Assert.True(bgm.isPlaying);
	}

	[Fact]
	public void PrintText_TypesOneOfTheLinesALetterAFrame_WithSe0 ()
	{
		Sound();
		var label = Add<UILabel>("Label");
		var lines = new[] { "abc", "defgh", "ij" };
		Add<printText>("Text").m_textStr = lines;
		var shown = new List<string>();
		for (int i = 0; i < 8; i++) {
			Player.Frame(0.11f);
			shown.Add(label.text);
		}
		var line = shown[^1];
		Assert.Contains(line, lines);
		// Frame i shows the first i letters, capped at the line length: for "defgh" the eight
		// reads run "", "d", up to "defgh" and then "defgh" twice more, and se0 sounds six times,
		// once more than there are letters, with no other sound.
		Assert.Equal(Enumerable.Range(0, 8).Select(i => line.Substring(0, Math.Min(i, line.Length))), shown);
		Assert.Equal(Enumerable.Repeat("se0", line.Length + 1), AudioSource.sounded);
	}

	[Fact]
	public void PrintText_WithoutALabel_RunsAndShowsNothing ()
	{
		Sound();
		Add<printText>("Text").m_textStr = new[] { "abc", "defgh", "ij" };
		Frames(8, 0.11f);
		Assert.Contains("se0", AudioSource.sounded);
	}
}
