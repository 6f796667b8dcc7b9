using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AddressableAssets;

/// <summary>
/// Creates and closes the pop-up windows of PopAttributeSheet under the main screen.
/// </summary>
public class PopManager
{
    /// <summary>
    /// The open windows by id.
    /// </summary>
    public Dictionary<PopID, GameObject> Popup = new Dictionary<PopID, GameObject>();

    private Transform m_parent;

    public PopManager(Transform parent)
    {
        m_parent = parent;
    }

    /// <summary>
    /// Loads the window at once, puts it under the screen and sets it up from its row of
    /// PopAttributeSheet; an open window of that id is closed first.
    /// </summary>
    public void CreatePopSync(string prefabPath, PopID popId)
    {
        PopAttributeSheet.PopAttributeItem item = PopAttributeSheet.PopAttribute[popId];
        DestroyPop(popId);
        GameObject pop = Addressables.InstantiateAsync(prefabPath).WaitForCompletion();
        pop.transform.SetParent(m_parent);
        Popup[popId] = pop;

        PopAttribute attribute = pop.AddComponent<PopAttribute>();
        attribute.uid = item.PopId;
        attribute.popPrefabName = item.PopPrefabName;
        attribute.type = item.PopType;
        attribute.priority = item.PopPriority;
        attribute.coexistence = item.PopCoexistence;
        attribute.deviation = item.Devation;
        attribute.isUnique = item.IsUnique;
        attribute.InitPop(popId);
    }

    public bool IsVisible(PopID popId)
    {
        return Popup.ContainsKey(popId);
    }

    public void DestroyPop(PopID popId)
    {
        if (Popup.TryGetValue(popId, out GameObject pop))
        {
            Popup.Remove(popId);
            Object.Destroy(pop);
        }
    }
}
