using UnityEngine;

/// <summary>
/// One shared instance that keeps the player's settings in PlayerPrefs. Mute flags are ints, 0 when
/// never set; the boat speed is 10 when never set.
/// </summary>
public class DBManager
{
	private static DBManager INSTANCE = null;

	public static DBManager getInstance()
	{
		if (INSTANCE == null) {
			INSTANCE = new DBManager();
		}
		return INSTANCE;
	}

	public int getMusicMutedStatus()
	{
		return PlayerPrefs.GetInt("musicMuted", 0);
	}

	public void setMusicMutedStatus(int status)
	{
		PlayerPrefs.SetInt("musicMuted", status);
		PlayerPrefs.Save();
	}

	public int getSoundsMutedStatus()
	{
		return PlayerPrefs.GetInt("soundsMuted", 0);
	}

	public void setSoundsMutedStatus(int status)
	{
		PlayerPrefs.SetInt("soundsMuted", status);
		PlayerPrefs.Save();
	}

	public float getBoatSpeed()
	{
		return PlayerPrefs.GetFloat("boatSpeed", 10.0f);
	}
}
