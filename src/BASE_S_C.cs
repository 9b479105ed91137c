/// <summary>
/// A stat entry keyed by SID that starts with VALUE 1 and ADDETCVALUE 0.
/// </summary>
public class BASE_S_C {
	public int SID;
	public int VALUE;
	public int ADDETCVALUE;

	public BASE_S_C(int sid) {
		SID = sid;
		VALUE = 1;
		ADDETCVALUE = 0;
	}
}
