/// <summary>
/// Holds one ad's image URL, link URL and display seconds, defaulting to empty strings and 5.
/// </summary>
public class AdData
{
	public AdData ()
	{
		ImageURL = string.Empty;
		AdURL = string.Empty;
		Duration_Sec = 5;
	}

	public string ImageURL{ get; set; }
	public string AdURL{ get; set; }
	public int Duration_Sec{ get; set; }
}
