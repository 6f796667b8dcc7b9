/*
 * Room-entry result codes numbered 0 to 3; eert_Success is 1, not 0.
 */
using UnityEngine;

public enum e_EnterRoomAck_ResultType
{
    eert_null,
    eert_Success,
    eert_UnKnown,
    eert_max
}
