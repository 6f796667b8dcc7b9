using UnityEngine;

/// <summary>
/// Fades a group in after a robot revives: its CanvasGroup alpha rises from 0 to 1.
/// </summary>
public class GroupTransAlpha : MonoBehaviour
{
    const float FADE_TIME = 1f;
    bool isRunning;

    void Update()
    {
        if (!isRunning)
        {
            return;
        }
        CanvasGroup group = GetComponent<CanvasGroup>();
        group.alpha += Time.deltaTime / FADE_TIME;
        if (group.alpha >= 1)
        {
            StopAndFull();
        }
    }

    public void StartByOne()
    {
        GetComponent<CanvasGroup>().alpha = 0;
        isRunning = true;
    }

    public void StopAndFull()
    {
        isRunning = false;
        GetComponent<CanvasGroup>().alpha = 1;
    }

    public bool IsRunning()
    {
        return isRunning;
    }
}
