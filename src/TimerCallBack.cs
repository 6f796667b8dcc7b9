/// <summary>
/// Called by TimerMgrShared with the timer id and how many times the timer has fired so far.
/// </summary>
public delegate void TimerCallBack(int timerID, long callcount);
