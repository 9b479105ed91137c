using UnityEngine;

public class TimeManageScript : MonoBehaviour {

	public long GetSeconds () { throw new System.NotImplementedException (); }
	public long GetSecondsNow () { throw new System.NotImplementedException (); }
	public int Hinichi () { throw new System.NotImplementedException (); }
	public void SetTime () { throw new System.NotImplementedException (); }
}
