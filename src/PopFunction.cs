/*
 * Static popup helpers: showing or hiding and locking the cursor, and raising a window to the
 * front.
 */
using UnityEngine;

public class PopFunction : MonoBehaviour
{
    /// <summary>
    /// 设置鼠标样式是否显示
    /// </summary>
    public static void SetCursorVisible(bool isVisible)
    {
        // Both branches reset the default cursor image. Hiding also locks the cursor to the screen
        // centre; showing unlocks it.
        if (isVisible == true)
        {
            Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
        }
        else
        {
            Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
            Cursor.lockState = CursorLockMode.Locked;
            Cursor.visible = false;
        }
    }

    /// <summary>
    /// 设置窗口最前
    /// </summary>
    public static void SetPopFrist(GameObject obj)
    {
        // The last sibling is drawn last among UI siblings, so it appears on top.
        obj.transform.SetAsLastSibling();
    }
}
