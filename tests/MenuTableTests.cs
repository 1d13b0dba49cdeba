/*
 * Runs the menu and the start of a level through the start program, reading scene objects by path
 * and private table fields through Priv. Opponents come from the game's name tables, or from
 * online_players.json in the save folder: a file of 9 profiles is ignored, while one of 12 seats
 * its online entries. Avatars are test-made PNGs reached by file URIs, built byte by byte in Png
 * and Chunk, and checked for rescaling.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;

/// <summary>J3, J4, J5, J22: the menu, the table set-up, the deal and online opponents, through the start program.</summary>
public class MenuTableTests
{
	static bool Active(Player player, string path) { return player.Find(path).gameObject.activeSelf; }

	static string Text(Player player, string path) { return Play.Get<TextMesh>(player, path).text; }

	[Fact]
	public void ProgramOpensOnTheMenuWhereTheProfileOpensAndALevelStartsAMatch()
	{
		Player player = Play.Fresh();
		// A fresh launch lands on the menu with GamePlay hidden.
		Assert.Equal(CurrentScene.Menu, GameManager.currentScene);
		Assert.True(Active(player, "Menu") && !Active(player, "GamePlay"));
		player.Run("click Menu/btn_Profile");
		Assert.True(Active(player, "Profile/Panel"));

		// Restart keeps the save folder but builds a new scene.
		player = Play.Restart();
		player.Run("click Menu/btn_Level_3");
		player.Wait(0.1f);
		// Level 3 is recorded on both GameManager and level_Manager, and the deal has already
		// filled the player's hand.
		Assert.Equal(3, GameManager.currentLevel);
		Assert.Equal(3, GameManager.level_Manager.currentLevel);
		Assert.Equal(CurrentScene.Gameplay, GameManager.currentScene);
		Assert.True(Active(player, "GamePlay") && !Active(player, "Menu"));
		Assert.NotEmpty(Priv.Get<List<Vector3>>(GameManager.gamePlay_Manager, "own_Deck_List"));
	}

	[Fact]
	public void TableSetUpSeatsThreeNamedOpponentsNearThePlayersLevelWithMoneyForTheLevel()
	{
		Player player = Play.Fresh("zh_TW.UTF-8");
		GamePlayManager table = GameManager.gamePlay_Manager;
		// With title level 20, opponents' levels must fall in 15 to 24.
		GameManager.gameSave.CurrentTitleLevel = 20;
		// Set to 1 here; starting the level must set it to 0.001, checked at the end.
		table.gameSpeed = 1;
		player.Run("click Menu/btn_Level_2");

		HashSet<string> pool = new HashSet<string>();
		// Collects every CPU name the game can pick, across keys CPU_1_ZH_TW to CPU_4_ZH_TW, for
		// the membership check.
		for (int p = 1; p <= 4; p++)
			for (int i = 1; i <= GameManager.TextStringParentCount("CPU"); i++)
				pool.Add(GameManager.TextString("CPU", "Name_" + i, "CPU_" + p + "_ZH_TW"));
		// Each seat's money must lie between 0.89 and 1.3 times half of levelInfo[2].condition and
		// show as CurrencyType formats it.
		double mid = GameManager.levelInfo[2].condition / 2.0;
		double[] money = { table.cpu_1_Currency, table.cpu_2_Currency, table.cpu_3_Currency };
		HashSet<string> names = new HashSet<string>();
		for (int s = 1; s <= 3; s++)
		{
			string seat = "GamePlay/CPU_" + s + "/";
			names.Add(Text(player, seat + "Name"));
			Assert.Contains(Text(player, seat + "Name"), pool);
			Assert.InRange(int.Parse(Text(player, seat + "Level")), 15, 24);
			Assert.NotEmpty(Play.Get<tk2dSprite>(player, seat + "CPU_" + s + "_Avatar/Frame").CurrentSprite.name);
			Assert.InRange(money[s - 1], mid * 0.89, mid * 1.3);
			Assert.Equal(GameManager.CurrencyType(money[s - 1]), Text(player, seat + "Currency"));
		}
		Assert.Equal(3, names.Count);
		Assert.DoesNotContain(GameManager.gameSave.PlayerName, names);
		// The background takes row 1 of ColorArray.ColorSample, scaled from 0–255 to 0–1.
		Assert.Equal(new Color(ColorArray.ColorSample[1, 0] / 255f, ColorArray.ColorSample[1, 1] / 255f, ColorArray.ColorSample[1, 2] / 255f, 1f),
			Play.Get<tk2dBaseSprite>(player, "GamePlay/Background").color);
		Assert.Equal(0.001f, table.gameSpeed);
	}

	[Fact]
	public void DealGivesThirteenCardsEachSortsTheHandAndTheThreeOfClubsStarts()
	{
		Player player = Play.Fresh();
		GamePlayManager table = GameManager.gamePlay_Manager;
		player.Run("click Menu/btn_Level_1");
		// Steps at most 300 frames with zero-length waits until the deal ends.
		for (int frame = 0; frame < 300 && !Priv.Get<bool>(table, "hasFinishedDrawing"); frame++) player.Wait(0);

		string[] lists = { "own_Deck_List", "cpu_1_Deck_List", "cpu_2_Deck_List", "cpu_3_Deck_List" };
		HandOrder[] seats = { HandOrder.South, HandOrder.West, HandOrder.North, HandOrder.East };
		HashSet<Vector2> dealt = new HashSet<Vector2>();
		for (int s = 0; s < 4; s++)
		{
			List<Vector3> hand = Priv.Get<List<Vector3>>(table, lists[s]);
			Assert.Equal(13, hand.Count);
			foreach (Vector3 card in hand) dealt.Add(new Vector2(card.x, card.y));
			// Whoever holds rank 1 suit 1 must be the seat to move.
			if (hand.Exists(card => card.x == 1 && card.y == 1)) Assert.Equal(seats[s], Priv.Get<HandOrder>(table, "handOrder"));
			if (s > 0) Assert.Equal("13", Text(player, "GamePlay/CPU_" + s + "/Count"));
		}
		// 52 distinct rank-suit pairs means no card was dealt twice.
		Assert.Equal(52, dealt.Count);

		List<Vector3> own = Priv.Get<List<Vector3>>(table, "own_Deck_List");
		List<Transform> cards = Priv.Get<List<Transform>>(table, "own_DeckTransform_List");
		Assert.Equal(13, cards.Count);
		for (int i = 0; i < 13; i++)
		{
			// The hand must rise strictly by rank, then suit, and card i must sit at x = i − 6,
			// from -6 to 6, matching its stored z.
			if (i > 0) Assert.True(own[i - 1].x < own[i].x || (own[i - 1].x == own[i].x && own[i - 1].y < own[i].y));
			Assert.Equal(-6 + i, cards[i].localPosition.x);
			Assert.Equal(own[i].z, cards[i].localPosition.x);
		}
	}

	const string DefaultUrl = "https://lh3.googleusercontent.com/-XdUIqdMkCWA/AAAAAAAAAAI/AAAAAAAAAAA/4252rscbv5M/photo.jpg";

	[Fact]
	public void OnlineProfilesFromTheServiceSeatOpponentsWithTheirNamesLevelsFramesAndRescaledAvatarsOnlyFromTen()
	{
		Player player = Play.Fresh();
		string folder = Application.persistentDataPath;
		// 5-pixel and 8-pixel red PNGs are written where file URIs reach them.
		File.WriteAllBytes(Path.Combine(folder, "red.png"), Png(5));
		File.WriteAllBytes(Path.Combine(folder, "eight.png"), Png(8));
		// Profile 0 carries the player's own name; online ones take frames S1 to S11, levels 40 to
		// 50 and, by i mod 3, the default URL, eight.png or red.png.
		List<Friend> profiles = new List<Friend> { new Friend { name = GameManager.gameSave.PlayerName, imageURL = DefaultUrl, headFrame = "S1", titleLevel = 1 } };
		for (int i = 0; i < 11; i++)
			profiles.Add(new Friend
			{
				name = "Online_" + i, headFrame = "S" + (i + 1), titleLevel = 40 + i,
				imageURL = i % 3 == 0 ? DefaultUrl : new Uri(Path.Combine(folder, i % 3 == 1 ? "eight.png" : "red.png")).AbsoluteUri
			});
		JsonSerializerOptions fields = new JsonSerializerOptions { IncludeFields = true };
		// Only the first 9 profiles are written, and no seat may take any of their names.
		File.WriteAllText(Path.Combine(folder, "online_players.json"), JsonSerializer.Serialize(profiles.Take(9), fields));
		player.Run("click Menu/btn_Level_1");
		for (int s = 1; s <= 3; s++) Assert.DoesNotContain(profiles, f => f.name == Text(player, "GamePlay/CPU_" + s + "/Name"));

		// All 12 are written for the next launch, whose seats must come from these profiles.
		File.WriteAllText(Path.Combine(folder, "online_players.json"), JsonSerializer.Serialize(profiles, fields));
		player = Play.Restart();
		UnityEngine.Random.seed = 2; // seats the three kinds of picture: a PNG, an 8-pixel one, the default URL
		player.Run("click Menu/btn_Level_1");
		player.Wait(0.1f);
		HashSet<string> names = new HashSet<string>();
		HashSet<string> pictures = new HashSet<string>();
		for (int s = 1; s <= 3; s++)
		{
			string seat = "GamePlay/CPU_" + s + "/";
			// Single fails unless exactly one profile has the seat's name.
			Friend profile = profiles.Single(f => f.name == Text(player, seat + "Name"));
			Assert.NotEqual(GameManager.gameSave.PlayerName, profile.name);
			names.Add(profile.name);
			pictures.Add(profile.imageURL);
			Assert.Equal(profile.titleLevel.ToString(), Text(player, seat + "Level"));
			Assert.Equal(profile.headFrame, Play.Get<tk2dSprite>(player, seat + "CPU_" + s + "_Avatar/Frame").CurrentSprite.name);
			Texture2D avatar = Play.Get<SpriteRenderer>(player, seat + "CPU_" + s + "_Avatar").sprite.texture;
			// Any picture but red.png must leave the seat on GameManager.originalTexture,
			// including the 8-pixel eight.png and the default URL.
			if (!profile.imageURL.EndsWith("red.png")) { Assert.Same(GameManager.originalTexture, avatar); continue; }
			// The 5-pixel picture is rescaled to 129 by 129; pixel (64, 64) is the centre and
			// keeps red 200/255 with no blue.
			Assert.True(avatar.width == 129 && avatar.height == 129);
			Color middle = avatar.GetPixels()[64 * 129 + 64];
			Assert.Equal(200 / 255f, middle.r, 2);
			Assert.Equal(0f, middle.b, 2);
			Assert.Contains("image=129x129  centre=RGBA(0.78, 0.00, 0.00, 1.00)", Play.Screen(player, seat + "CPU_" + s + "_Avatar"));
		}
		Assert.Equal(3, names.Count);
		Assert.Equal(3, pictures.Count);
	}

	/// <summary>A size×size red PNG: signature, IHDR, zlib-packed RGB rows, IEND.</summary>
	static byte[] Png(int size)
	{
		MemoryStream rows = new MemoryStream();
		// Each row is filter byte 0 followed by size RGB triples of 200, 0, 0; disposing the zlib
		// stream at the end of the using flushes its data, and leaveOpen keeps rows readable for
		// ToArray.
		using (ZLibStream zlib = new ZLibStream(rows, CompressionLevel.Optimal, true))
			for (int y = 0; y < size; y++)
			{
				zlib.WriteByte(0);
				for (int x = 0; x < size; x++) zlib.Write(new byte[] { 200, 0, 0 });
			}
		byte[] header = new byte[13];
		BinaryPrimitives.WriteInt32BigEndian(header, size);
		BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), size);
		// Bit depth 8, colour type 2 (RGB); the last three header bytes stay zero.
		header[8] = 8; header[9] = 2;
		MemoryStream png = new MemoryStream();
		png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
		Chunk(png, "IHDR", header);
		Chunk(png, "IDAT", rows.ToArray());
		Chunk(png, "IEND", new byte[0]);
		return png.ToArray();
	}

	static void Chunk(Stream png, string type, byte[] data)
	{
		// The CRC covers type and data, but the length field counts only the data.
		byte[] body = System.Text.Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
		byte[] number = new byte[4];
		BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
		png.Write(number);
		png.Write(body);
		uint crc = ~0u;
		foreach (byte value in body)
		{
			crc ^= value;
			// Bitwise CRC-32 with the reflected polynomial 0xEDB88320: 0u - (crc & 1) is all ones
			// when the low bit is set and zero otherwise, so the polynomial is XORed in only then.
			for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320u & (0u - (crc & 1)));
		}
		// The register starts at all ones and is complemented at the end.
		BinaryPrimitives.WriteUInt32BigEndian(number, ~crc);
		png.Write(number);
	}
}
