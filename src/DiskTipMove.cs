/*
 * Brings this object in front of its siblings when it is clicked and released on it.
 */
using UnityEngine;

public class DiskTipMove : MonoBehaviour
{
    void OnMouseUpAsButton()
    {
        PopFunction.SetPopFrist(this.gameObject);
    }
}
