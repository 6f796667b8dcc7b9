/*
 * Keeps one icon per active buff of a single robot. UIBuffChange ignores events for other robot
 * ids and switches on op: 1 creates an item from the addressable prefab, 2 refreshes every item
 * with the buff uid, 0 destroys the first match and -1 clears all. GetBuffIcon turns buff data
 * into a sprite name. Update polls about every 0.1 s and wipes both the icons and the robot's
 * stored buffs while logged out or unassigned. Init and InitId both set the robot id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;


public class RobotBuffGrid : MonoBehaviour
{
    // Start is called before the first frame update

    private int m_id;
    /// <summary>
    /// Mirrors the items created by op 1, in creation order; removal and clearing go through this
    /// list.
    /// </summary>
    List<RobotBuffItem> bufflist;
    float updateTimeSpan;
    void Start()
    {
        updateTimeSpan = 0;
        bufflist = new List<RobotBuffItem>();
    }

    public void Init(int _id)
    {
        m_id = _id;
    }

    public void UIBuffChange(UIBuffChangeEvent ev)
    {

        BuffData buff = ev.buffdata;
        if (ev.robotid != m_id)
        {
            return;
        }

        if (ev.op == 1)
        {
            // WaitForCompletion blocks the frame until the prefab loads; the loaded asset is
            // released once the instance exists, and the instance stays in the scene.
            GameObject asset = Addressables.LoadAssetAsync<GameObject>("ServerUI2023/BuffItem").WaitForCompletion();
            GameObject ro = GameObject.Instantiate(asset);
            Addressables.Release(asset);

            ro.transform.SetParent(transform);

            RobotBuffItem item = ro.GetComponent<RobotBuffItem>();
            item.Init((int)buff.m_uid, (int)buff.m_tid, buff.m_left_time, buff.m_max_time, (int)buff.m_level, GetBuffIcon(buff));
            // An item is made for every buff, so a later update can show one that arrives hidden.
            item.SetVisible(buff.m_visible == 1);
            bufflist.Add(item);
        }
        else if (ev.op == 2)
        {
            // There is no break here, so every item sharing the uid is updated. SetMaxTime comes
            // before SetTime because only SetTime redraws the countdown against the stored
            // maximum.
            for (int i = 0; i < bufflist.Count; i++)
            {
                RobotBuffItem item = bufflist[i];
                if (item.id == (int)buff.m_uid)
                {
                    //为了资源和强化buff可以更新
                    item.SetLevel((int)buff.m_level);
                    item.SetMaxTime(buff.m_max_time);
                    item.SetTime(buff.m_left_time);
                    item.SetVisible(buff.m_visible == 1);
                    // Only this type id gets its icon recomputed, since its sprite name is built
                    // from msg_params.
                    if (buff.m_tid == 1000411)
                    {
                        //资源buff需要一直变化
                        item.ChangeSprite(GetBuffIcon(buff));
                    }
                }
            }
        }
        else if (ev.op == 0)
        {
            // Stops at the first matching uid, which also keeps RemoveAt from shifting the items
            // still to be checked.
            for (int i = 0; i < bufflist.Count; i++)
            {
                RobotBuffItem item = bufflist[i];
                if (item.id == (int)buff.m_uid)
                {
                    item.SetDestroy();
                    bufflist.RemoveAt(i);
                    break;
                }
            }
        }
        else if (ev.op == -1)
        {
            Debuger.Log(DebugLogEnum.JUDGE, string.Format("清空buff {0}", m_id));
            //移除全部buff
            DestroyAllBuff();
        }

    }

    public void InitId(int _id)
    {
        m_id = _id;
    }

    // Update is called once per frame
    void Update()
    {
        updateTimeSpan += Time.deltaTime;
        if (updateTimeSpan > 0.1f)
        {
            DoUpdate();
        }
    }


    void DoUpdate()
    {
        updateTimeSpan = 0;
        // An m_id of 0 means no robot was assigned through Init or InitId.
        if (App.Instance.app_login_time <= 0 || m_id == 0)
        {
            //未连接 或者 未设置机器人时
            // Clears the robot's stored buff data too, not only the icons.
            App.Instance.FindUser_ByUID((ulong)m_id).m_buffs.Clear();
            DestroyAllBuff();
        }
    }
    void DestroyAllBuff()
    {
        if (bufflist.Count > 0)
        {
            foreach (RobotBuffItem item in bufflist)
            {
                GameObject.Destroy(item.gameObject);
            }
            bufflist.Clear();
        }
    }


    string GetBuffIcon(BuffData b)
    {
        // Stays empty when no branch finds a name, and the result goes straight to the item's
        // sprite lookup.
        string id = "";
        if (b.m_tid == 100161)
        {
            //攻击buff
            if (b.msg_params != null)
            {
                // Only the first comma field is read. A failed parse leaves attackadd at 0, which
                // is out of range, so the name stays empty. For "75.5,..." x is 75, giving
                // rune_2023_attack_75.
                var subStrings = b.msg_params.Split(',');
                float attackadd;
                if (!Single.TryParse(subStrings[0], out attackadd))
                {
                    Debuger.Warning(DebugLogEnum.JUDGE, "Int32.TryParse could not parse '{0}' to an int.", new object[] { subStrings[0] });
                }
                int x = (int)attackadd;

                if (x >= 50 && x <= 300)
                {
                    id = "rune_2023_attack_" + x;
                }
            }

        }
        else if (b.m_tid == 10017)
        {
            //防御buff
            if (b.msg_params != null)
            {
                var subStrings = b.msg_params.Split(',');
                float attackminus;
                if (!Single.TryParse(subStrings[0], out attackminus))
                {
                    Debuger.Warning(DebugLogEnum.JUDGE, "Int32.TryParse could not parse '{0}' to an int.", new object[] { subStrings[0] });
                }
                int x = (int)attackminus;
                // Uses the same truncation as the attack case but a 25 to 100 range, so "30"
                // yields rune_2023_defense_30 and "120" yields nothing.
                if (x >= 25 && x <= 100)
                {
                    id = "rune_2023_defense_" + x;
                }
            }
        }
        else if (b.m_tid == 1000411)
        {
            //资源buff
            float res;
            if (b.msg_params != null)
            {
                var subStrings = b.msg_params.Split(',');
                if (subStrings[0] != "")
                {
                    if (!Single.TryParse(subStrings[0], out res))
                    {
                        Debuger.Warning(DebugLogEnum.JUDGE, "Int32.TryParse could not parse '{0}' to an int.", new object[] { subStrings[0] });
                        res = 0.1f;
                    }
                }
                else
                {
                    res = 0.1f;
                }
            }
            else
            {
                res = 0.1f;
            }

            // The parsed value is treated as a fraction: "0.25" gives 25 and buff_2020_addhp_25,
            // while null, empty or unparsable input falls back to 0.1, giving 10.
            int x = (int)(res * 100);

            id = "buff_2020_addhp_" + x.ToString();

        }
        else
        {
            // Any other type id takes the first config entry that matches both type id and level.
            foreach (BuffIconData data in BuffConfig.Instance.buffconfigs)
            {
                if (data.tid == b.m_tid && data.level == b.m_level)
                {
                    id = data.iconname;
                    break;
                }
            }
        }
        return id;
    }
}
