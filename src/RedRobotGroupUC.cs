/*
 * Fills this transform with the red team roster on Start: seven RobotItem prefabs are requested
 * asynchronously, then one LaunchAndRadar prefab whose launch and radar parts get ids 8 and 9 on
 * team 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

public class RedRobotGroupUC : MonoBehaviour
{
    List<GameObject> redRobot = new List<GameObject>();


    int robotNum = 1;

    GameObject LaunchAndRadar;
    // Start is called before the first frame update
    void Start()
    {
        InitRedRobotItem();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void InitRedRobotItem()
    {
        for(int i = 1; i<= 7; i++)
        {
            Addressables.InstantiateAsync("ServerUI2023/RobotItem").Completed += (AsyncOperationHandle<GameObject> obj) =>
            {
                GameObject ro = obj.Result;
                ro.transform.SetParent(transform);
                ro.transform.SetAsLastSibling();
                redRobot.Add(ro);
                // robotNum counts completions, so ids 1 to 7 follow the order in which loads
                // finish, not loop order.
                ro.GetComponent<RobotItem>().Init(0, robotNum);
                robotNum++;

                // Moving the combined element last after each robot arrives keeps it at the end if
                // it loaded first; if it arrives later, SetParent appends it last anyway.
                if(LaunchAndRadar != null)
                {
                    LaunchAndRadar.transform.SetAsLastSibling();
                }
            };
        }




        Addressables.InstantiateAsync("ServerUI2023/LaunchAndRadar").Completed += (AsyncOperationHandle<GameObject> obj) =>
        {
            GameObject ro = obj.Result;
            LaunchAndRadar = ro;
            ro.transform.SetParent(transform);
            ro.transform.Find("Launch").GetComponent<Launch>().Init(0, 8);
            ro.transform.Find("Radar").GetComponent<Radar>().Init(0, 9);
        };


    }
}
