/*
 * Gives subclasses a clock taken from a time server. GettimeCoroutine fetches a Unix timestamp and
 * retries each second on error, then sets both times. RealTime then adds one second each second.
 * Pausing clears geted, which ends the ticking and starts a new fetch.
 */
using System.Collections;
using UnityEngine;

public abstract class GetTime : MonoBehaviour
{

  [SerializeField]
  public System.DateTime thisTime;
  [SerializeField]
  public System.DateTime realInTime;
  [SerializeField]
  private bool geted = false;

  /// <summary>
  /// เก็บวันเวลาปัจจุบัน
  /// เวลาเริ่มต้น
  /// </summary>
  public IEnumerator GettimeCoroutine()
  {
    var gettime = new WWW("http://timeserver.example/gettime.php");
    yield return gettime;
    // The server reply is parsed as a Unix timestamp in seconds; an error or non-numeric reply
    // is fetched again.
    double stamp;
    if (!string.IsNullOrEmpty(gettime.error) || !double.TryParse(gettime.text, out stamp))
    {
      yield return new WaitForSeconds(1.0f);
      StartCoroutine("GettimeCoroutine");
      yield break;
    }
    thisTime = System.Convert.ToDateTime(UnixTimeStampToDateTime(stamp));
    realInTime = thisTime;
    geted = true;
    yield return null;
    StartCoroutine("RealTime");
  }

  //unixTime To DateTime
  public System.DateTime UnixTimeStampToDateTime(double unixTimeStamp)
  {
    System.DateTime dateTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
    // The UTC epoch plus the seconds is turned to device local time; a stamp of 86400 gives 2
    // January 1970 00:00 UTC shown in local time.
    dateTime = dateTime.AddSeconds(unixTimeStamp).ToLocalTime();
    return dateTime;
  }
  /// <summary>
  /// บวกวินาที ให้เป็น เวลาตอนนี้ใหม่
  /// </summary>
  private IEnumerator RealTime()
  {

    while (geted)
    {
      realInTime = realInTime.AddSeconds(1);
      yield return new WaitForSeconds(1.0f);
    }
    // After a pause the loop has stopped, so the time is fetched again instead of ticking on from
    // a stale value.
    if (geted == false)
    {
      yield return null;
      StartCoroutine("GettimeCoroutine");
    }
  }
  private void OnApplicationPause(bool pauseStatus)
  {
    if (pauseStatus)
    {
      geted = false;
    }
  }
}
