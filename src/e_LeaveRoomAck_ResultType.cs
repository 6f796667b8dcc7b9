/*
 * Room-leave result codes numbered 0 to 3; elrt_Success is 1, not 0.
 */
using UnityEngine;

public enum e_LeaveRoomAck_ResultType
{
    elrt_null,
    elrt_Success,
    elrt_UnKnown,
    elrt_max
}
