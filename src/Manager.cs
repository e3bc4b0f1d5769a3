/// <summary>
/// State shared by the touch scripts through Singleton&lt;Manager&gt;.Instance. pitch_val1/2 hold the
/// step pressed on each string and index its AudioSources (0 = open string); "over" arms the next
/// pluck; touchPos_y is the world height of the last touch that began or moved.
/// </summary>
public class Manager
{
	public int pitch1;
	public int pitch2;
	public int pitch_val1;
	public int pitch_val2;
	public bool over;
	public float touchPos_y;
}
