/*
 * Renders one buff icon with a countdown ring. Init finds the child widgets, stores the buff
 * fields and draws the first state, so it must run before SetTime or ChangeSprite. Later changes
 * arrive through the setters, and SetVisible and SetDestroy act on the item's own GameObject.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class RobotBuffItem : MonoBehaviour
{
    [HideInInspector]
    public int id;
    [HideInInspector]
    public int tid;

    [HideInInspector]
    public int level;
    Image circle;

    Image icon;

    TMP_Text cooldown;

    float m_time;
    float max_time;
    bool visible = true;

    public void Init(int _id, int _tid,float _time, float _max_time, int _level,string sp)
    {
        InitGameObject();
        m_time = _time;
        max_time = _max_time;
        level = _level;
        id = _id;
        tid = _tid;
        Sprite s = GetSprite(sp);
        // A sprite name the lookup can't resolve hides the icon image, while the ring and
        // countdown still show.
        if(s != null)
        {
            if (!icon.gameObject.activeSelf)
            {
                icon.gameObject.SetActive(true);
            }
            
            icon.sprite = s;
        }
        else
        {
            if (icon.gameObject.activeSelf)
            {
                icon.gameObject.SetActive(false);
            }
        }
       
        // A max_time of -1 selects the cyan ring. The ring is chosen only here, so later
        // SetMaxTime calls don't change its colour.
        if (max_time != -1)
        {
            circle.sprite = SpriteManager.Get("buff_2020_cirle_green");
        }
        else
        {
            circle.sprite = SpriteManager.Get("buff_2020_cirle_cyan");
        }
        SetTime(_time);
    }

    void InitGameObject()
    {
        circle = transform.Find("circle").GetComponent<Image>();
        icon = transform.Find("Image").GetComponent<Image>();
        cooldown = transform.Find("cooldown").GetComponent<TMP_Text>();
    }

    /// <summary>
    /// 使用此方法改变的只有资源buff
    /// </summary>
    /// <param name="sp"></param>
    public void ChangeSprite(string sp)
    {
        Sprite s = GetSprite(sp);
        if (s != null)
        {
            if (!icon.gameObject.activeSelf)
            {
                icon.gameObject.SetActive(true);
            }

            icon.sprite = s;
        }
        else
        {
            if (icon.gameObject.activeSelf)
            {
                icon.gameObject.SetActive(false);
            }
        }
    }

    Sprite GetSprite(string sp)
    {
        return SpriteManager.Get(sp);
    }
    // Update is called once per frame
    void Update()
    {
    }

    public void SetTime(float _time)
    {
        m_time = _time;
        // Without a positive maximum, text and fill are left unchanged. For example, 3.2 s left of
        // 10 shows "4s" with fill 0.32, and a remainder at or below zero gives fill 0.
        if (max_time > 0)
        {
            cooldown.text = Math.Ceiling(m_time).ToString() + "s";
            circle.fillAmount = m_time <= 0? 0:m_time / max_time;
        }
    }


    public void SetMaxTime(float _maxtime)
    {
        // Only stores the value; the display changes on the next SetTime.
        max_time = _maxtime;
    }

    public void SetLevel(int _level)
    {
        level = _level;
    }

    public void SetVisible(bool _visible)
    {
        // An item is created shown, so visible starts true.
        if (visible == _visible)
        {
            return;
        }
        visible = _visible;
        if (visible)
        {
            gameObject.SetActive(true);
           
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    public void SetDestroy()
    {
        GameObject.Destroy(gameObject);
    }
}
