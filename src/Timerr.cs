/// <summary>
/// One countdown: after Init(seconds), Tick adds the frame time and isActive turns true once the
/// time is up.
/// </summary>
public class Timerr
{
    private float m_time;
    private float m_elapsed;
    private bool m_running;

    public void Init(float seconds)
    {
        m_time = seconds;
        m_elapsed = 0;
        m_running = true;
    }

    public void Tick(float dt)
    {
        if (m_running)
        {
            m_elapsed += dt;
        }
    }

    public bool isActive()
    {
        return m_running && m_elapsed >= m_time;
    }

    /// <summary>
    /// Starts the countdown again from zero, so isActive turns true once more after the same time.
    /// </summary>
    public void Reset(bool active)
    {
        m_elapsed = 0;
        m_running = true;
    }
}
