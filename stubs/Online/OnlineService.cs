// Stand-in for the game's online service (the player list its back end hands over; a server, not rebuilt).
// Players() reads the profiles from online_players.json under Application.persistentDataPath: a JSON list of
// objects with name, imageURL, headFrame and titleLevel. No file, no profiles.
using System.IO;
using System.Text.Json;

public static class OnlineService
{
	public const string PlayersFile = "online_players.json";

	public static string PlayersPath { get { return Path.Combine(UnityEngine.Application.persistentDataPath, PlayersFile); } }

	/// The profiles the service lists; an empty array when there are none.
	public static Friend[] Players()
	{
		if (!File.Exists(PlayersPath)) return new Friend[0];
		return JsonSerializer.Deserialize<Friend[]>(File.ReadAllText(PlayersPath), new JsonSerializerOptions { IncludeFields = true });
	}
}
