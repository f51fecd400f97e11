/*
 * Drives the player's speed through three timed phases. One coroutine sets Player.MaxVelocity to
 * each phase's magnitude and then to its end magnitude, waiting the configured seconds between
 * each change.
 */
using UnityEngine;
using System.Collections;

public class SpeedChanger : MonoBehaviour {

    public int StartPhase1;
    public int EndPhase1;
    public int MagnitudePhase1;
    public int EndMagnitudePhase1;

    public int StartPhase2;
    public int EndPhase2;
    public int MagnitudePhase2;
    public int EndMagnitudePhase2;

    public int StartPhase3;
    public int EndPhase3;
    public int MagnitudePhase3;
    public int EndMagnitudePhase3;
    // Use this for initialization
    void Start()
    {
        StartCoroutine("Phase");
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Each wait counts from the previous step, not from the start. For example, StartPhase1 5 and
    /// EndPhase1 10 set MagnitudePhase1 at 5 s and EndMagnitudePhase1 at 15 s, and StartPhase2 then
    /// counts from 15 s. After phase 3 the coroutine ends and the last speed stays.
    /// </summary>
    IEnumerator Phase()
    {
        yield return new WaitForSeconds(StartPhase1);
        Debug.Log("Start Phase 1");
        Player.MaxVelocity = MagnitudePhase1;
        yield return new WaitForSeconds(EndPhase1);
        Player.MaxVelocity = EndMagnitudePhase1;
        Debug.Log("End Phase 1");

        yield return new WaitForSeconds(StartPhase2);
        Player.MaxVelocity = MagnitudePhase2;
        Debug.Log("Start Phase 2");
        yield return new WaitForSeconds(EndPhase2);
        Player.MaxVelocity = EndMagnitudePhase2;
        Debug.Log("End Phase 2");

        yield return new WaitForSeconds(StartPhase3);
        Player.MaxVelocity = MagnitudePhase3;
        Debug.Log("Start Phase 3");
        yield return new WaitForSeconds(EndPhase3);
        Player.MaxVelocity = EndMagnitudePhase3;
        Debug.Log("End Phase 3");
    }

}
