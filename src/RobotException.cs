using UnityEngine;
using TMPro;

/// <summary>
/// A text line for one robot exception message, with the owning robot's uid stored for lookup.
/// </summary>
public class RobotException : MonoBehaviour
{
    // Start is called before the first frame update
    TMP_Text m_Text;
    [HideInInspector]
    public int uid;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Init(string text)
    {
        m_Text = transform.GetComponent<TMP_Text>();

        m_Text.text = text;
    }

    public void ChangeText(string text)
    {

        // Fetches the text component lazily so ChangeText works even if Init was never called.
        if(m_Text == null)
        {
            m_Text = transform.GetComponent<TMP_Text>();
        }
        
        m_Text.text = text;
    }

    public void DestroySelf()
    {
        GameObject.Destroy(this.gameObject);
    }
}
