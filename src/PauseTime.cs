/*
 * Counts up a running technical pause and shows its elapsed time as minutes and seconds. Init must
 * run first: it finds the text fields, seeds the count from App.pausedTime and starts the count
 * that Update advances each frame. Cancel stops the count and hides the object.
 */
using TMPro;
using UnityEngine;

/// <summary>
/// The running technical pause: its label and the time it has run, from App.pausedTime on.
/// </summary>
public class PauseTime : MonoBehaviour
{
    private TMP_Text Label;
    private TMP_Text PausedTime;
    private float pausedTime;
    private bool isRunning;

    void Update()
    {
        if (!isRunning)
        {
            return;
        }
        pausedTime += Time.deltaTime;
        ShowTime();
    }

    public void Init(string label, int pauseTimeType, int pauseSide)
    {
        Label = transform.Find("Label").GetComponent<TMP_Text>();
        PausedTime = transform.Find("PausedTime").GetComponent<TMP_Text>();
        Label.text = label;
        // The count starts from the time the app already holds, so a pause shown late continues
        // from where it is rather than from zero.
        pausedTime = App.Instance.pausedTime;
        isRunning = true;
        ShowTime();
    }

    /// <summary>
    /// 暂停结束：停止计时并隐藏
    /// </summary>
    public void Cancel()
    {
        isRunning = false;
        gameObject.SetActive(false);
    }

    private void ShowTime()
    {
        // Example: 125.7 s truncates to 125, giving "02:05"; D2 sets a minimum width, so 6000 s
        // shows as "100:00".
        int seconds = (int)pausedTime;
        PausedTime.text = string.Format("{0:D2}:{1:D2}", seconds / 60, seconds % 60);
    }
}
