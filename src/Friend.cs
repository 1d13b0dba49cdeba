/// <summary>
/// An online profile that can sit at the table as an opponent (GamePlayManager.cpu_Infos): its
/// name, the picture address, its avatar frame name and its title level.
/// </summary>
public class Friend {
	public string name;
	public string imageURL;
	public string headFrame;
	public int titleLevel;
}
