/*
 * Stores the current UTC time in whole seconds in PlayerPrefs and reads it back, so elapsed time
 * can be measured, and gives a day number from the device's local date.
 */
using UnityEngine;

public class TimeManageScript : MonoBehaviour {

	//最後に保存した時刻（秒）。まだ保存がなければ今の時刻（経過0秒）
	public long GetSeconds () {
		string data = PlayerPrefs.GetString ("PL_SETTIME");
		if (data == string.Empty) {
			return GetSecondsNow ();
		}
		return long.Parse (data);
	}

	//今の時刻（秒）
	public long GetSecondsNow () {
		return System.DateTime.UtcNow.Ticks / System.TimeSpan.TicksPerSecond;
	}

	//日にち番号：端末の日付が変わると1増える
	public int Hinichi () {
		// Local time, not UTC, so the number steps at the device's own midnight.
		return (int)(System.DateTime.Now.Ticks / System.TimeSpan.TicksPerDay);
	}

	//今の時刻とプレイヤーを保存（GetSecondsで読み戻す）
	public void SetTime () {
		// Stored as a string, as PlayerPrefs has no long setter; GetSeconds parses it back.
		PlayerPrefs.SetString ("PL_SETTIME", GetSecondsNow ().ToString ());
		PLAYER_C.PL_SAVE ();
		PlayerPrefs.Save ();
	}
}
